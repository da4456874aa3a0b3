/*
 * Maps PosChargeItem with Id as its primary key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class PosChargeItemConfiguration : IEntityMappingConfiguration<PosChargeItem>
    {
        public void Map(EntityTypeBuilder<PosChargeItem> builder)
        {
            builder.HasKey(m => m.Id);
            // ValueGeneratedNever means the database supplies no key, so Id must be set before
            // insert or its default value is stored.
            builder.Property(m => m.Id).ValueGeneratedNever();
        }
    }
}
