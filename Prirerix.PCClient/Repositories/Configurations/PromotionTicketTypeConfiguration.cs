/*
 * Maps the join entity between promotions and ticket types. A promotion can cover many ticket
 * types, and a ticket type can belong to many promotions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class PromotionTicketTypeConfiguration : IEntityMappingConfiguration<PromotionTicketType>
    {
        public void Map(EntityTypeBuilder<PromotionTicketType> builder)
        {
            // ValueGeneratedNever is not called here, so EF Core's key conventions decide how Id
            // is produced.
            builder.HasKey(m => m.Id);
            // A second row with the same PromotionId and TicketTypeId pair violates this unique
            // index, so each pairing is stored at most once.
            builder.HasIndex(m => new { m.PromotionId, m.TicketTypeId }).IsUnique();
            builder.HasOne(m => m.Promotion)
                .WithMany(p => p.PromotionTicketTypes)
                .HasForeignKey(m => m.PromotionId);
            builder.HasOne(m => m.TicketType)
                .WithMany(tt => tt.PromotionTicketTypes)
                .HasForeignKey(m => m.TicketTypeId);
        }
    }
}
