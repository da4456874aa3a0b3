/*
 * Maps Report7 with EventId as its key, so the mapping allows at most one Report7 per event, and
 * gives every property an explicit column name.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class Report7Configuration : IEntityMappingConfiguration<Report7>
    {
        #region Implementation of IEntityMappingConfiguration<Report7>

        public void Map(EntityTypeBuilder<Report7> builder)
        {
            // With EventId as key, a tracking query returns a single instance per EventId, even if
            // the source yields several rows with that value.
            builder.HasKey(m => m.EventId);
            // Column names here use the "ID" spelling, while the properties use "Id".
            builder.Property(m => m.EventId).HasColumnName("EventID");
            builder.Property(m => m.EventName).HasColumnName("EventName");
            builder.Property(m => m.EventDate).HasColumnName("EventDate");
            builder.Property(m => m.OrganizerId).HasColumnName("OrganizerID");
            builder.Property(m => m.OrganizerName).HasColumnName("OrganizerName");
            // The one mapping whose names differ: property OrderCurrency is read from the column
            // Currency, so a rename on either side must be kept in step.
            builder.Property(m => m.OrderCurrency).HasColumnName("Currency");
            builder.Property(m => m.NoOfTickets).HasColumnName("NoOfTickets");
            builder.Property(m => m.NoOfTicketsCanceled).HasColumnName("NoOfTicketsCanceled");
            builder.Property(m => m.TotalPrirerixAmount).HasColumnName("TotalPrirerixAmount");
            builder.Property(m => m.TotalOrganizerAmount).HasColumnName("TotalOrganizerAmount");
            builder.Property(m => m.TotalUnpaidAmount).HasColumnName("TotalUnpaidAmount");
            builder.Property(m => m.TotalSales).HasColumnName("TotalSales");
            builder.Property(m => m.Settled).HasColumnName("Settled");
            builder.Property(m => m.NotSettled).HasColumnName("NotSettled");
            builder.Property(m => m.TenantId).HasColumnName("TenantID");
            builder.Property(m => m.SalesRegionId).HasColumnName("SalesRegionID");
        }

        #endregion
    }
}
