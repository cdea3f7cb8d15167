/*
 * Entity for a registered customer, whose data annotations drive MVC model validation on sign-up
 * and Entity Framework validation on save.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace MvcMyOwn.Models
{
    [MetadataType(typeof(Customer))]
    public partial class Customer
    {
       public Customer()
       {
           // Starting with an empty set keeps Gifts non-null for new customers before any gift is
           // added.
           this.Gifts = new HashSet<Gift>();
       }

    public int Id { get; set; }

        [Required(ErrorMessage="please enter your first name" )]
        public string FirstName { get; set; }


        [Required(ErrorMessage = "please enter your last name")]
        public string LastName { get; set; }


        [DataType(DataType.EmailAddress)]
        [EmailAddress]
        [Required]
        public string EmailId { get; set; }

        /// <summary>
        /// The 5 to 255 length applies to the plain password as submitted; Save hashes it only
        /// after validation passes.
        /// </summary>
        [Required]
        [StringLength(255, ErrorMessage = "Password must be in 5-255 range", MinimumLength = 5)]
        [DataType(DataType.Password)]
        public string Password { get; set; }


        [Required]
        public string Picture { get; set; }
        

        public virtual ICollection<Gift> Gifts { get; set; }
    }
}
