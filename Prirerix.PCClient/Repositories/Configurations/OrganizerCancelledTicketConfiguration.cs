/*
 * Maps OrganizerCancelledTicket with an Id key that uses EF Core's default value generation and a
 * link to one Ticket through TicketId.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class OrganizerCancelledTicketConfiguration : IEntityMappingConfiguration<OrganizerCancelledTicket>
{
    public void Map(EntityTypeBuilder<OrganizerCancelledTicket> builder)
    {
        builder.HasKey(m => m.Id);

        builder.HasOne(m => m.Ticket)
            .WithMany()
            .HasForeignKey(t => t.TicketId);
    }
}
