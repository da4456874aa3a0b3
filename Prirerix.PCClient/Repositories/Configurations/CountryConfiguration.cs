namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Country rows keep the Id supplied with the data.
/// </summary>
public class CountryConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.Country>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.Country> builder)
	{
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Country, object>>)((Prirerix.PCClient.Models.Country m) => m.Id));
		// No generation, so the caller must set Id. Inserting an Id that already exists fails on
		// the key.
		builder.Property<int>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Country, int>>)((Prirerix.PCClient.Models.Country m) => m.Id)).ValueGeneratedNever();
	}
}
