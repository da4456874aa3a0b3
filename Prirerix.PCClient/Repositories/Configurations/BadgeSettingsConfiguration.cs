/*
 * Maps BadgeSettings with Id as its primary key and adds a unique index on BadgeSettingsId, so
 * saving a second row with an already stored BadgeSettingsId fails.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class BadgeSettingsConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.BadgeSettings>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.BadgeSettings> builder)
	{
		builder.HasKey(m => m.Id);
		builder.HasIndex(m => m.BadgeSettingsId).IsUnique(true);
	}
}
