/*
 * CustOrders row holding the ordered model number, the customer's email, a nullable quantity and a
 * size, keyed by Id.
 */
namespace velnotec.Models
{
    using System;
    
    public partial class CustOrder
    {
        public int Id { get; set; }
        public string Model_No { get; set; }
        public string Email { get; set; }
        public Nullable<int> Quantity { get; set; }
        public string Size { get; set; }
    }
}
