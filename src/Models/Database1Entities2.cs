/*
 * Entity Framework context over the Orders, Leds and CustOrders tables, configured by the
 * Database1Entities2 named connection string.
 */
namespace velnotec.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class Database1Entities2 : DbContext
    {
        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model from code, so the model
            // has to come from the connection string's metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Order> Orders { get; set; }
        public DbSet<Led> Leds { get; set; }
        public DbSet<CustOrder> CustOrders { get; set; }
    }
}
