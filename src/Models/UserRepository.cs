/*
 * Adds a customer through a context opened and disposed within each save call, separate from any
 * controller's context.
 */
using System.Web;

namespace MvcMyOwn.Models
{
    public class UserRepository:ICustomerRepository
    {
        public void save(Customer c)
        {
            using (var db = new Database1Entities())
            {
                db.Customers.Add(c);
                db.SaveChanges();
                
            }
        }

        
    }
}
