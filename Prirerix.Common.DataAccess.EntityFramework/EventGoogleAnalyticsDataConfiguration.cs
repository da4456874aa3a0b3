/*
 * Maps EventGoogleAnalyticsData onto tblEventGoogleAnalyticsData, marking every scalar column as
 * required and linking each row to an Event.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class EventGoogleAnalyticsDataConfiguration : IEntityMappingConfiguration<EventGoogleAnalyticsData>
    {
        public void Map(EntityTypeBuilder<EventGoogleAnalyticsData> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).HasColumnName("ID").IsRequired();
            builder.Property(m => m.EventId).HasColumnName("EventId").IsRequired();
            builder.Property(m => m.NumberOfVisits).HasColumnName("NumberOfVisits").IsRequired();
            builder.Property(m => m.DateTime).HasColumnName("DateTime").IsRequired();
            // Only the reference to Event is declared, and by Entity Framework Core convention the
            // Event navigation pairs with the EventId property as its foreign key.
            builder.HasOne(a => a.Event);
            builder.ToTable("tblEventGoogleAnalyticsData");
        }
    }
}
