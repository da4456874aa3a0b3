/*
 * Maps the OrderCommunicationLog model to the table tblBestellungCommuncationLog, keyed by Id.
 * Each log entry is linked to its Order through OrderId, and the order lists its entries in
 * OrderCommunicationLogs.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrderCommunicationLogConfiguration : IEntityMappingConfiguration<OrderCommunicationLog>
    {
        public void Map(EntityTypeBuilder<OrderCommunicationLog> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
           
            modelBuilder.Property(m => m.OrderId).HasColumnName("BestellungID");
            modelBuilder.Property(m => m.ReminderTypeId).HasColumnName("ReminderType");
            modelBuilder.Property(m => m.DateReminderSent).HasColumnName("DateReminderSent");
            modelBuilder
                .HasOne(oc => oc.Order)
                .WithMany(o => o.OrderCommunicationLogs)
                .HasForeignKey(oc => oc.OrderId);

            // The table name is used exactly as spelled, so it must match the name in the database
            // or queries against this entity fail.
            modelBuilder.ToTable("tblBestellungCommuncationLog");
        }
    }
}
