/*
 * Returns the NewArrivals view for its page without loading any model data.
 */
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class NewArrivalsController : Controller
    {
        // GET: NewArrivals
        public ActionResult NewArrivals()
        {
            return View();
        }
    }
}
