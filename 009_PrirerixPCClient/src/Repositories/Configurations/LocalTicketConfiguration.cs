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

        // Self-reference: a ticket with MasterTicketId set is a child of the ticket holding that
        // Id.
        builder.HasMany(t => t.ChildrenTickets)
            .WithOne(t => t.ParentTicket)
            .HasForeignKey(t => t.MasterTicketId);

        // The link uses the promotion code's Code rather than its key, so Code becomes an
        // alternate key and must be unique.
        builder.HasOne(t => t.PromotionCode)
            .WithMany(pc => pc.LocalTickets)
            .HasForeignKey(m => m.PromotionCodeCode)
            .HasPrincipalKey(m => m.Code);

        // No inverse collection, so a promotion code cannot list the tickets that generated it;
        // the link is still matched on Code.
        builder.HasOne(t => t.GeneratedPromotionCode)
            .WithMany()
            .HasForeignKey(m => m.GeneratedPromotionCodeCode)
            .HasPrincipalKey(m => m.Code);
    }
}
