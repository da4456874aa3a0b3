/*
 * Maps Country with an Id key that EF Core never generates, so each Country must carry its own Id
 * before insert and two with the same Id collide.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class CountryConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.Country>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.Country> builder)
	{
		builder.HasKey(m => m.Id);
		builder.Property(m => m.Id).ValueGeneratedNever();
	}
}
