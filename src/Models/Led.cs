/*
 * Product entity: brand name, model number, price stored as text, and the picture's file name
 * under ~/Files.
 */
namespace velnotec.Models
{
    public partial class Led
    {
        public int Id { get; set; }
        public string Bname { get; set; }
        public string ModelNo { get; set; }
        public string Price { get; set; }
        public string Image { get; set; }
    }
}
