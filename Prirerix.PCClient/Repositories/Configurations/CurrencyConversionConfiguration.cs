namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Conversion rows keep the Id supplied with the data.
/// </summary>
public class CurrencyConversionConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.CurrencyConversion>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.CurrencyConversion> builder)
	{
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.CurrencyConversion, object>>)((Prirerix.PCClient.Models.CurrencyConversion m) => m.Id));
		// Inserts must carry Id. A default 0 is stored as-is, so two unset Ids collide on the key.
		builder.Property<int>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.CurrencyConversion, int>>)((Prirerix.PCClient.Models.CurrencyConversion m) => m.Id)).ValueGeneratedNever();
	}
}
