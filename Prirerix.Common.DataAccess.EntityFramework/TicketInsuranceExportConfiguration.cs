/*
 * Maps the ticket insurance export entity to tblTicketInsuranceExport, keyed on Id, with the date,
 * period bounds and ticket count columns named explicitly.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class TicketInsuranceExportConfiguration : IEntityMappingConfiguration<TicketInsuranceExport>
    {
        public void Map(EntityTypeBuilder<TicketInsuranceExport> builder)
        {
            // Id gets no HasColumnName call, so its column name follows the EF Core default, which
            // is the property name.
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Date).HasColumnName("Date");
            builder.Property(m => m.PeriodFrom).HasColumnName("PeriodFrom");
            builder.Property(m => m.PeriodTo).HasColumnName("PeriodTo");
            builder.Property(m => m.BookedTicketsCount).HasColumnName("BookedTicketsCount");
            builder.Property(m => m.CancelledTicketsCount).HasColumnName("CancelledTicketsCount");

            builder.ToTable("tblTicketInsuranceExport");
        }
    }
}
