/*
 * Returns the Sizes view without loading any model data.
 */
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class SizesController : Controller
    {
        // GET: Sizes
        public ActionResult Sizes()
        {
            return View();
        }
    }
}
