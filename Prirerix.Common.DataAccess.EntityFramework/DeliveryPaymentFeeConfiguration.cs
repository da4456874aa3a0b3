/*
 * Maps the DeliveryPaymentFee entity onto the tblInvoiceCost table using EF Core's fluent API. Map
 * sets Id as the key, gives each listed property an explicit column name, and links each fee row
 * to one Organizer through OrganizerId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class DeliveryPaymentFeeConfiguration : IEntityMappingConfiguration<DeliveryPaymentFee>
    {
        public void Map(EntityTypeBuilder<DeliveryPaymentFee> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.Country).HasColumnName("Country");
            // The property and column names differ here, so the Organizer relationship below reads
            // and writes the VeranstalterID column through OrganizerId.
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterID");
            builder.Property(m => m.EventId).HasColumnName("EventID");
            builder.Property(m => m.TicketMediaId).HasColumnName("TicketMediaID");
            builder.Property(m => m.Currency).HasColumnName("Currency");
            builder.Property(m => m.Price).HasColumnName("Price");
            builder.Property(m => m.CostPercentage).HasColumnName("CostPercentage");
            builder.Property(m => m.PaymentMethodId).HasColumnName("Zahlungsart");
            builder.Property(m => m.DeliveryMethodId).HasColumnName("DeliveryMethodID");

            // WithMany() is called without a navigation, so the organizer side gets no collection
            // of these fees and the link can be followed only from the fee.
            builder.HasOne(dpf => dpf.Organizer)
                .WithMany()
                .HasForeignKey(dpf => dpf.OrganizerId);

            builder.ToTable("tblInvoiceCost");
        }
    }
}
