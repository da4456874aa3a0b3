/*
 * Maps TicketTypeByPointOfSale as a link row that joins one ticket type to one point of sale, each
 * through its own foreign key.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class TicketTypeByPointOfSaleConfiguration : IEntityMappingConfiguration<TicketTypeByPointOfSale>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TicketTypeByPointOfSale> builder)
        {
            // The Id has no ValueGeneratedNever, so unlike Ticket and TicketType it follows EF's
            // key conventions.
            builder.HasKey(m => m.Id);


            builder.HasOne(m => m.TicketType)
                .WithMany(tt => tt.TicketTypeByPointOfSales)
                .HasForeignKey(tp => tp.TicketTypeId);

            // PointOfSale exposes no collection back to these rows.
            builder.HasOne(m => m.PointOfSale)
                   .WithMany()
                   .HasForeignKey(e => e.PointOfSaleId);
        }
    }
}
