/*
 * Checks a login by querying Orders for rows whose email and phone both equal the given values. It
 * returns true when one or more rows match, using a context that is opened and disposed on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;


namespace velnotec.Models
{
    public class LoginClass:ILogin
    {

        public bool Login(Order o, string email,string phone)
        {
          
            bool valid = false;
            using (Database1Entities2 db = new Database1Entities2())
            {
                List<Order> list = db.Orders.Where(x => x.Email == email && x.Phone == phone).ToList();
                if (list.Count() > 0)
                {
                    valid = true;
                }
            }
            return valid;
        }
    }
}
