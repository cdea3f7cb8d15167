/*
 * Entity for a gift with type, colour and price stored as text, an optional Cid, and a virtual
 * Customer reference that Entity Framework can load lazily.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace MvcMyOwn.Models
{
    public partial class Gift
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string Colour { get; set; }
        public string Price { get; set; }
        public Nullable<int> Cid { get; set; }

        public virtual Customer Customer { get; set; }
    }
}
