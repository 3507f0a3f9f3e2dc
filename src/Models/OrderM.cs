/*
 * Saves a registration by adding the Order to a new context and committing it at once.
 */
using System.Web;

namespace velnotec.Models
{
    public class OrderM:IOrderME
    {
        public void Order(Order or)
        {
            using (Database1Entities2 db = new Database1Entities2())
            {
                db.Orders.Add(or);
                db.SaveChanges();
            }
        }
    }
}
