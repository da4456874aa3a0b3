/*
 * Maps the entity that links an event to a payment method onto tblEventPaymentMethods for EF Core.
 * Map keys rows by Id and declares two one-to-many relationships, so each row references one event
 * and one payment method, and both sides list their link rows as collections.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventPaymentMethodConfiguration : IEntityMappingConfiguration<EventPaymentMethod>
    {
        public void Map(EntityTypeBuilder<EventPaymentMethod> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            // Column and property names differ here, so without this line EF Core would query a
            // PaymentMethodId column instead.
            modelBuilder.Property(m => m.PaymentMethodId).HasColumnName("ZahlungsartID");

            // relationships
            modelBuilder.HasOne(epm => epm.Event)
                        .WithMany(e => e.EventPaymentMethods)
                        .HasForeignKey(epm => epm.EventId);

            modelBuilder.HasOne(epm => epm.PaymentMethod)
                        .WithMany(pm => pm.EventPaymentMethods)
                        .HasForeignKey(epm => epm.PaymentMethodId);

            // table mappings
            modelBuilder.ToTable("tblEventPaymentMethods");
        }
    }
}
