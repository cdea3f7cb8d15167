/*
 * Persists a new customer; Ninject binds it to UserRepository and RegistrationController.Save
 * calls it.
 */
using System.Web;

namespace MvcMyOwn.Models
{
    public interface ICustomerRepository
    {
        void save(Customer customer);
    }
}
