/*
 * Maps CustomerOrder as a link-table row between one customer and one order in tblCustomerOrder.
 * Customers and orders thereby relate many-to-many through two one-to-many relationships keyed by
 * CustomerId and OrderId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CustomerOrderConfiguration : IEntityMappingConfiguration<CustomerOrder>
    {
        public void Map(EntityTypeBuilder<CustomerOrder> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            modelBuilder.Property(m => m.CustomerId).HasColumnName("CustomerId");
            modelBuilder.Property(m => m.OrderId).HasColumnName("OrderId");

            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");




            // Each row points at exactly one Customer and one Order, and both
            // Customer.CustomerOrders and Order.CustomerOrders collect these rows. That lets
            // navigation run from either side through the link rows.
            modelBuilder.HasOne(co => co.Customer).WithMany(c => c.CustomerOrders)
                .HasForeignKey(co => co.CustomerId);
            modelBuilder.HasOne(co => co.Order).WithMany(o => o.CustomerOrders)
                .HasForeignKey(co => co.OrderId);



            modelBuilder.ToTable("tblCustomerOrder");
        }
    }
}
