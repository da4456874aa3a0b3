using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class PromotionCodeConfiguration : IEntityMappingConfiguration<PromotionCode>
    {
        public void Map(EntityTypeBuilder<PromotionCode> builder)
        {
            builder.HasKey(m => m.Id);
            // Ids come with each row and are never generated locally.
            builder.Property(m => m.Id).ValueGeneratedNever();
            // Each code belongs to one promotion, and the promotion lists its codes in
            // PromotionCodes.
            builder.HasOne(pcd => pcd.Promotion)
                .WithMany(pc => pc.PromotionCodes)
                .HasForeignKey(pcd => pcd.PromotionId);
            // Local tickets refer to a code by its text only (migration RemovePromotionCodeKey
            // dropped the key on Code), so no relationship is mapped.
            builder.Ignore(pc => pc.LocalTickets);
        }
    }
}
