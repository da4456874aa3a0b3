/*
 * Maps CustomerEvent onto tblCustomerEvent, where each row pairs a customer with an event and
 * stores a creation date. Each row is tied to its Customer, and the Customer lists these rows in
 * CustomerEvents.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CustomerEventConfiguration : IEntityMappingConfiguration<CustomerEvent>
    {
        public void Map(EntityTypeBuilder<CustomerEvent> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.CustomerId).HasColumnName("CustomerId");
            // EventId is mapped only as a column. No relationship to Event is declared in this
            // method.
            modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.HasOne(oc => oc.Customer).WithMany(c => c.CustomerEvents).HasForeignKey(oc => oc.CustomerId);
            
            modelBuilder.ToTable("tblCustomerEvent");
        }
    }
}
