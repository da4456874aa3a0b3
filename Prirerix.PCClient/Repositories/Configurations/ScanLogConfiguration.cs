/*
 * Maps ScanLog, which is tied to a ticket, an organizer, an event and a ticket type through four
 * foreign keys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class ScanLogConfiguration : IEntityMappingConfiguration<ScanLog>
    {
        public void Map(EntityTypeBuilder<ScanLog> builder)
        {
            // No ValueGeneratedNever call is made, so EF Core's conventions decide whether the
            // database generates Id.
            builder.HasKey(m => m.Id);
            // Only Ticket exposes its scan logs, through Ticket.ScanLogs. The organizer, event and
            // ticket type links are navigable from ScanLog alone.
            builder.HasOne(sc => sc.Ticket)
                .WithMany(t => t.ScanLogs)
                .HasForeignKey(sc => sc.TicketId);
            builder.HasOne(sc => sc.Organizer)
                .WithMany()
                .HasForeignKey(sc => sc.OrganizerId);
            builder.HasOne(sc => sc.Event)
                .WithMany()
                .HasForeignKey(sc => sc.EventId);
            builder.HasOne(sc => sc.TicketType)
                .WithMany()
                .HasForeignKey(sc => sc.TicketTypeId);
        }
    }
}
