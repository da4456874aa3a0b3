namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Calculation definitions keep the Id supplied with the data.
/// </summary>
public class EventCalculationDefinitionConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.EventCalculationDefinition>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.EventCalculationDefinition> builder)
	{
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventCalculationDefinition, object>>)((Prirerix.PCClient.Models.EventCalculationDefinition m) => m.Id));
		// Id is never generated, so the same row keeps the same Id across reloads.
		builder.Property<int>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventCalculationDefinition, int>>)((Prirerix.PCClient.Models.EventCalculationDefinition m) => m.Id)).ValueGeneratedNever();
	}
}
