/*
 * Maps a link entity that joins points of sale to ticket types onto tblPosVerkauftTicket, with
 * each row pointing at one of each. Both ends reach their rows through a TicketTypeByPointOfSales
 * collection.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class TicketTypeByPointOfSaleConfiguration : IEntityMappingConfiguration<TicketTypeByPointOfSale>
    {
        public void Map(EntityTypeBuilder<TicketTypeByPointOfSale> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // These column names differ from the property names: PointOfSaleId reads PosId, and
            // TicketTypeId reads VeranstalterTicketId.
            modelBuilder.Property(m => m.PointOfSaleId).HasColumnName("PosId");
            modelBuilder.Property(m => m.TicketTypeId).HasColumnName("VeranstalterTicketId");

            // The foreign keys reuse the properties mapped above, so both relationships use the
            // PosId and VeranstalterTicketId columns.
            modelBuilder.HasOne(ei => ei.PointOfSale)
                .WithMany(e => e.TicketTypeByPointOfSales)
                .HasForeignKey(ei => ei.PointOfSaleId);

            modelBuilder.HasOne(ei => ei.TicketType)
                .WithMany(e => e.TicketTypeByPointOfSales)
                .HasForeignKey(ei => ei.TicketTypeId);

            modelBuilder.ToTable("tblPosVerkauftTicket");
        }
    }
}
