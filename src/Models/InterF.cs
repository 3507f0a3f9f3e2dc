/*
 * Service contracts that Ninject binds to OrderM, LoginClass and AdminClass, for registration,
 * login checks and product storage.
 */
using System.Collections.Generic;
using System.Web;

namespace velnotec.Models
{
    public interface IOrderME
    {
        void Order(Order or);
    }

    public interface ILogin
    {
        bool Login(Order o, string email,string phone);
    }
    public interface IAdmin
    {
        void adminFunc(Led l);
        List<Led> getAll();
    }
}
