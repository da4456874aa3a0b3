/*
 * Maps rows that link an event to a ticket type onto tblEventTicketTypeValidation for EF Core,
 * keyed by Id. Each ticket type lists its rows through EventsTicketTypesValidation.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventTicketTypeValidationConfiguration : IEntityMappingConfiguration<EventTicketTypeValidation>
    {
        public void Map(EntityTypeBuilder<EventTicketTypeValidation> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            // properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // EventId is mapped as a plain column: unlike the ticket-type link below, Map
            // configures no relationship to the event.
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeID");

            // relationships
            modelBuilder.HasOne(etv => etv.TicketType)
                        .WithMany(tt => tt.EventsTicketTypesValidation)
                        .HasForeignKey(etv => etv.TicketTypeId);

            // table mappings
            modelBuilder.ToTable("tblEventTicketTypeValidation");
        }
    }
}
