/*
 * Maps EventCalculationDefinition with an Id key that EF Core never generates, so every new row
 * needs its Id set before SaveChanges and a repeated Id collides.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class EventCalculationDefinitionConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.EventCalculationDefinition>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.EventCalculationDefinition> builder)
	{
		builder.HasKey(m => m.Id);
		builder.Property(m => m.Id).ValueGeneratedNever();
	}
}
