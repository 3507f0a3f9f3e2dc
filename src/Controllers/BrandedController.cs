/*
 * Serves the Branded page's view without any model data.
 */
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class BrandedController : Controller
    {
        // GET: Branded
        public ActionResult Branded()
        {
            return View();
        }
    }
}
