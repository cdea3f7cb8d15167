/*
 * Declares validation attributes for customer fields: both names required, with a custom message
 * on LastName, and EmailId marked as an email address.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcMyOwn.Models
{
    public class CustomerMetaData
    {
        public int Id { get; set; }
        
        [Required]
        public string FirstName { get; set; }

        [Required(ErrorMessage = "This is error")]
        public string LastName { get; set; }


        [DataType(DataType.EmailAddress)]
        public string EmailId { get; set; }

        public string Password { get; set; }

        public virtual ICollection<Gift> Gifts { get; set; }
    }
}
