/*
 * Maps UserSetting rows, each found by a unique Key of at most 20 characters.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class UserSettingConfiguration : IEntityMappingConfiguration<UserSetting>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<UserSetting> builder)
        {
            builder.HasKey(m => m.Id);

            // Two settings with the same Key cannot both be stored.
            builder.HasIndex(m => m.Key)
                .IsUnique();

            builder.Property(m => m.Key)
                .HasMaxLength(20);
        }
    }
}
