/*
 * Customer-facing actions for product search, placing orders, registering and signing in.
 * myCustomer stores an Order row through IOrderME. myLogin checks email and phone against those
 * rows through ILogin; when the match is the fixed admin email, it also writes that email to
 * Session, which AdminController requires. Search results, order placement and the email check
 * query Database1Entities2 directly.
 */
using velnotec.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class contactController : Controller
    {
        IOrderME orders;
        ILogin login;
        public contactController(IOrderME orders, ILogin login)
        {
            this.orders = orders;
            this.login = login;
        }
        public ActionResult Ppage()
        {


            return View();
        }

        public ActionResult Search()
        {
            return View();
        }

        public JsonResult SearchResults(string item)
        {
            Database1Entities2 db = new Database1Entities2();
            // The term must equal the model number or the brand name exactly, so partial text
            // finds nothing.
            List<Led> list = db.Leds.Where(x => x.ModelNo == item || x.Bname == item).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public ActionResult custOrd()
        {
            string m = Request["nam"];
            string e = Request["ema"];
            int q;
            // Only the quantity is validated before saving; the other fields are stored as posted,
            // even when null.
            if (!int.TryParse(Request["q"], out q))
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "The quantity must be a number");
            }
            string s = Request["siz"];
            
            Database1Entities2 db = new Database1Entities2();
            CustOrder o = new CustOrder();
            o.Model_No = m;
            o.Email = e;
            o.Quantity = q;
            o.Size = s;
            db.CustOrders.Add(o);
            db.SaveChanges();
            return RedirectToAction("/Ppage");
        }


        public ActionResult SignIn()
        {
            return View();
        }
        public ActionResult myLogin(Order o)
        {


            string email = Request["Email"];
            // Clears any earlier admin session first, so a failed or non-admin login leaves no
            // admin access.
            Session["email"] = null;
            string phone = Request["Phone"];
            // For non-admin users the login is checked here and again in the next branch, so the
            // database is queried twice.
            if (login.Login(o, email,phone) && email == "admin@shop.example")
            {
                Session["email"] = email;
                return Redirect("~/Admin/Admin");
            }
            else if (login.Login(o,email,phone))
            {
                return RedirectToAction("/Ppage");
            }
            else
            {
                return RedirectToAction("contact");
            }
        }
        public ActionResult contact()
        {
            return View();
        }

        [HttpPost]
        public ActionResult myCustomer( Order cus)
        {
            // Stamps the registration with the server's current time as a string in the current
            // culture's format.
            cus.Date = DateTime.Now.ToString();
            orders.Order(cus);
            return RedirectToAction("Ppage");
        }



        public JsonResult CheckUser(string email)
        {
            bool valid = false;
            Database1Entities2 db = new Database1Entities2();

            List<Order> list = db.Orders.Where(x => x.Email == email).ToList();
            // The result is true when at least one stored Order row has this email.
            if (list.Count()>0)
            {
                valid = true;
            }
            return Json(valid, JsonRequestBehavior.AllowGet);
        }

    }
}
