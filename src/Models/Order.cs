
/*
 * Holds an order's id, contact email and phone, with its date kept as text.
 */
namespace velnotec.Models
{
    public partial class Order
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Date { get; set; }
    }
}
