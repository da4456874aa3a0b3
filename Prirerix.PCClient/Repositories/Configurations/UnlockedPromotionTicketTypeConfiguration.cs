/*
 * Maps UnlockedPromotionTicketType as a link row recording that a promotion unlocks a ticket type,
 * with a collection of these rows on both the promotion and the ticket type.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class UnlockedPromotionTicketTypeConfiguration : IEntityMappingConfiguration<UnlockedPromotionTicketType>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<UnlockedPromotionTicketType> builder)
        {
            builder.HasKey(m => m.Id);

            // A promotion can unlock a given ticket type only once; inserting a duplicate
            // PromotionId and TicketTypeId pair fails at the database.
            builder.HasIndex(m => new
            {
                m.PromotionId,
                m.TicketTypeId
            })
            .IsUnique();

            builder.HasOne(m => m.Promotion)
                   .WithMany(p => p.UnlockedTicketTypes)
                   .HasForeignKey(m => m.PromotionId);

            builder.HasOne(m => m.TicketType)
                .WithMany(tt => tt.UnlockedPromotionTicketTypes)
                .HasForeignKey(m => m.TicketTypeId);
        }
    }
}
