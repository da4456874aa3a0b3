/*
 * Maps per-event dashboard figures from DashboardEventStatusDataView for EF Core: detail page
 * visits, completed orders and turnover.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventStatusDataConfiguration : IEntityMappingConfiguration<EventStatusData>
    {
        public void Map(EntityTypeBuilder<EventStatusData> modelBuilder)
        {
            modelBuilder.ToView("DashboardEventStatusDataView");
            // With no key, EF Core treats these rows as keyless: they can be queried but are never
            // tracked, so SaveChanges does not write them.
            modelBuilder.HasNoKey();

            // properties
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            modelBuilder.Property(m => m.NumberOfVisitsToEventDetailPage).HasColumnName("NumberOfVisitsToEventDetailPage");
            modelBuilder.Property(m => m.NumberOfCompletedOrders).HasColumnName("NumberOfCompletedOrders");
            modelBuilder.Property(m => m.Turnover).HasColumnName("Turnover");

            // relationships
            modelBuilder.HasOne(e => e.Event);
        }
    }
}
