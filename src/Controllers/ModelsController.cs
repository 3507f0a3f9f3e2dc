/*
 * Lists every product: the Models action loads all Led rows from the database and passes them to
 * its view as the model.
 */
using velnotec.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace velnotec.Controllers
{
    public class ModelsController : Controller
    {
        // GET: Models
        public ActionResult Models()
        {
            Database1Entities2 db = new Database1Entities2();
            List<Led> lo = db.Leds.ToList();
            return View(lo);
        }
    }
}
