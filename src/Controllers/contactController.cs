using velnotec.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class contactController : Controller
    {
        IOrderME obj;
        ILogin obj1;
        public contactController(IOrderME ob,ILogin i)
        {
            obj = ob;
            obj1 = i;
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
            Database1Entities2 ob = new Database1Entities2();
            List<Led> list = ob.Leds.Where(x => x.ModelNo == item || x.Bname == item).ToList();
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        public ActionResult custOrd()
        {
            string m = Request["nam"];
            string e = Request["ema"];
            int q;
            if (!int.TryParse(Request["q"], out q))
            {
                return new HttpStatusCodeResult(400, "The quantity must be a number");
            }
            string s = Request["siz"];
            
            Database1Entities2 ob = new Database1Entities2();
            CustOrder o = new CustOrder();
            o.Model_No = m;
            o.Email = e;
            o.Quantity = q;
            o.Size = s;
            ob.CustOrders.Add(o);
            ob.SaveChanges();
            return RedirectToAction("/Ppage");
        }


        public ActionResult SignIn()
        {
            return View();
        }
        public ActionResult myLogin(Order o)
        {


            string email = Request["Email"];
            Session["email"] = null;
            string phone = Request["Phone"];
            if (obj1.Login(o, email,phone) && email == "admin@shop.example")
            {
                Session["email"] = email;
                return Redirect("~/Admin/Admin");
            }
            else if (obj1.Login(o,email,phone))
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
            cus.Date = DateTime.Now.ToString();
            obj.Order(cus);
            return RedirectToAction("Ppage");
        }



        public JsonResult CheckUser(string email)
        {
            bool valid = false;
            Database1Entities2 ob = new Database1Entities2();

            List<Order> list = ob.Orders.Where(x => x.Email == email).ToList();
            if (list.Count()>0)
            {
                valid = true;
            }
            return Json(valid, JsonRequestBehavior.AllowGet);
        }

    }
}
