/*
 * Maps LocalTicket with three one-to-many links: each ticket belongs to a LocalOrder through
 * OrderId and to a TicketType through TicketTypeId, and it may point to a parent ticket through
 * MasterTicketId.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LocalTicketConfiguration : IEntityMappingConfiguration<LocalTicket>
{
    public void Map(EntityTypeBuilder<LocalTicket> builder)
    {
        builder.HasKey(m => m.Id);

        builder.HasOne(t => t.LocalOrder)
            .WithMany(o => o.LocalTickets)
            .HasForeignKey(t => t.OrderId);

        builder.HasOne(t => t.TicketType)
            .WithMany(tt => tt.LocalTickets)
            .HasForeignKey(t => t.TicketTypeId);

        // Self-reference: a ticket whose MasterTicketId holds another ticket's Id appears in that
        // ticket's ChildrenTickets, and it sees that ticket as its ParentTicket.
        builder.HasMany(t => t.ChildrenTickets)
            .WithOne(t => t.ParentTicket)
            .HasForeignKey(t => t.MasterTicketId);
    }
}
