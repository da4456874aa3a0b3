/*
 * Maps CurrencyConversion with an Id key that EF Core never generates, so the value set on the
 * object is stored as is and duplicates collide.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class CurrencyConversionConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.CurrencyConversion>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.CurrencyConversion> builder)
	{
		builder.HasKey(m => m.Id);
		builder.Property(m => m.Id).ValueGeneratedNever();
	}
}
