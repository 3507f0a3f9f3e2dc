/*
 * Implements IAdmin over one Database1Entities2 context that is kept for the object's lifetime. It
 * inserts a product and lists all products.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace velnotec.Models
{
    public class AdminClass:IAdmin
    {
        Database1Entities2 db = new Database1Entities2();
        public void adminFunc(Led l)
        {
            
            db.Leds.Add(l);
            db.SaveChanges();
        }
        public List<Led> getAll()
        {
            return db.Leds.ToList();
        }
    }
}
