/*
 * Admin pages for adding, listing and deleting products (Led rows), customer orders (CustOrder)
 * and registered customers (Order). OnActionExecuting runs before every action and redirects to
 * sign-in unless the session holds the admin email that contactController.myLogin stores. New
 * products come through myAdmin, which saves the uploaded picture and inserts the row through the
 * injected IAdmin. The other actions open their own Database1Entities2 context.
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
    public class AdminController : Controller
    {
        // GET: Admin
        IAdmin admin;
        public AdminController(IAdmin admin)
        {
            this.admin = admin;
        }
        /// <summary>
        /// Setting Result to a redirect here skips the requested action, so any request without the
        /// admin email in Session is sent to the sign-in page.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if ((string)Session["email"] != "admin@shop.example")
            {
                filterContext.Result = Redirect("~/contact/SignIn");
            }
        }
        public ActionResult Admin()
        {

            return View();
        }
        public ActionResult myAdmin( Led l)
        {

            var ImageFile = Request.Files[0];
            var extension = System.IO.Path.GetExtension(ImageFile.FileName).ToLower();
            // The empty string is in the list, so a file name with no extension passes this check.
            if (!new[] { "", ".png", ".jpg", ".jpeg", ".gif" }.Contains(extension))
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest, "Only pictures can be posted");
            }
            // Names the image after the next id: the highest existing Id plus one, or 1 when the
            // table is empty, because the nullable cast makes Max return null instead of throwing.
            // For example, ids 3 and 7 with a .png upload give 8.png.
            var mx = admin.getAll().Max(x => (int?)x.Id) ?? 0;
            mx = mx + 1;
            l.Image = mx + extension;
            // The file is saved under ~/Files before the row is inserted, using the same name that
            // is stored in l.Image.
            ImageFile.SaveAs(Server.MapPath("~//Files//" + l.Image ));
            admin.adminFunc(l);
            return RedirectToAction("Admin");
        }
        public ActionResult OrdersView()
        {

            Database1Entities2 db = new Database1Entities2();
            List<CustOrder> ob = db.CustOrders.ToList();
            return View(ob);
        }

        public ActionResult DeleteORD()
        {
            Database1Entities2 db = new Database1Entities2();
            // int.Parse throws if the ID value is missing or not a number. An ID with no matching
            // row saves nothing and still redirects.
            int ID = int.Parse(Request["ID"]);
            var i=db.CustOrders.Where(x=>x.Id==ID).SingleOrDefault();
            if (i != null)
            {
                db.CustOrders.Remove(i);
            }
            db.SaveChanges();
            
            return Redirect("/Admin/Admin");
        }

        public ActionResult CustomerView()
        {
            
            Database1Entities2 db = new Database1Entities2();
            List<Order> ob=db.Orders.ToList();
            return View(ob);
        }

        public ActionResult DeleteCus()
        {
            Database1Entities2 db = new Database1Entities2();
            int ID = int.Parse(Request["ID"]);
            var i = db.Orders.Where(x => x.Id == ID).SingleOrDefault();
            if (i != null)
            {
                db.Orders.Remove(i);
            }
            db.SaveChanges();

            return Redirect("/Admin/Admin");
        }
        public ActionResult DeletePost()
        {
            Database1Entities2 db = new Database1Entities2();
            List<Led> le = db.Leds.ToList();
            return View(le);

        }

        public ActionResult Del()
        {
            Database1Entities2 db = new Database1Entities2();
            int ID = int.Parse(Request["ID"]);
            var i = db.Leds.Where(x => x.Id == ID).SingleOrDefault();
            if (i != null)
            {
                db.Leds.Remove(i);
            }
            db.SaveChanges();

            return Redirect("/Admin/Admin");
        }
    }
}
