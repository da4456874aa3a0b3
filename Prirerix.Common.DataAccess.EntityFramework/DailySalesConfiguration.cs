/*
 * Maps DailySales onto the qry_export_performant_daily view as a keyless, read-only entity, with
 * one same-named column per property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class DailySalesConfiguration : IEntityMappingConfiguration<DailySales>
    {
        public void Map(EntityTypeBuilder<DailySales> modelBuilder)
        {
            // ToView makes EF Core read from this view but leaves it out of table creation in
            // migrations, so the view must already exist in the database.
            modelBuilder.ToView("qry_export_performant_daily");
            // Without a key, EF Core cannot track DailySales instances. They can be queried, but
            // not inserted, updated or deleted through SaveChanges.
            modelBuilder.HasNoKey();

            modelBuilder.Property(m => m.Day).HasColumnName("Day");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.OrganizerName).HasColumnName("OrganizerName");
            modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
            modelBuilder.Property(m => m.TotalSold).HasColumnName("TotalSold");
            modelBuilder.Property(m => m.TicketCountPaid).HasColumnName("TicketCountPaid");
            modelBuilder.Property(m => m.TicketCountFree).HasColumnName("TicketCountFree");
            modelBuilder.Property(m => m.Commission).HasColumnName("Commission");
            modelBuilder.Property(m => m.SystemFee).HasColumnName("SystemFee");
        }
    }
}
