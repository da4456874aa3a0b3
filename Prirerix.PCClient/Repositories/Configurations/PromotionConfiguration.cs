/*
 * Maps Promotion with an Id assigned by the application. It has three foreign keys: EventId,
 * TicketTypeId and OrganizerId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class PromotionConfiguration : IEntityMappingConfiguration<Promotion>
    {
        public void Map(EntityTypeBuilder<Promotion> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // Only the Event link can be navigated from both ends, through Event.Promotions.
            builder.HasOne(p => p.Event)
                .WithMany(e => e.Promotions)
                .HasForeignKey(p => p.EventId);
            // WithMany() without a lambda means TicketType, and Organizer below, hold no
            // collection of promotions.
            builder.HasOne(p => p.TicketType)
                .WithMany()
                .HasForeignKey(p => p.TicketTypeId);
            builder.HasOne(p => p.Organizer)
                .WithMany()
                .HasForeignKey(p => p.OrganizerId);
        }
    }
}
