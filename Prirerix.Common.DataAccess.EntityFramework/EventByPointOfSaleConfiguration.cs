/*
 * Maps EventByPointOfSale onto tblPosVerkauftEvent. Each row pairs one point of sale with one
 * event and carries a FlatFee and a MarginPer for that pair. The row has its own ID key, and this
 * mapping declares no key or index on the pair itself.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class EventByPointOfSaleConfiguration : IEntityMappingConfiguration<EventByPointOfSale>
    {
        public void Map(EntityTypeBuilder<EventByPointOfSale> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.PointOfSaleId).HasColumnName("PosId");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
            modelBuilder.Property(m => m.FlatFee).HasColumnName("FlatFee");
            modelBuilder.Property(m => m.MarginPer).HasColumnName("MarginPer");

            // Both relationships name EventByPointOfSales as their inverse collection, so each row
            // appears in both its PointOfSale's collection and its Event's collection.
            modelBuilder.HasOne(ei => ei.PointOfSale)
                .WithMany(e => e.EventByPointOfSales)
                .HasForeignKey(ei => ei.PointOfSaleId);

            modelBuilder.HasOne(ei => ei.Event)
                .WithMany(e => e.EventByPointOfSales)
                .HasForeignKey(ei => ei.EventId);

            modelBuilder.ToTable("tblPosVerkauftEvent");
        }
    }
}
