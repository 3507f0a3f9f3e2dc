/*
 * Serves the site's Index and about views, passing no model to either.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult about()
        {
            return View();
        }
    }
}
