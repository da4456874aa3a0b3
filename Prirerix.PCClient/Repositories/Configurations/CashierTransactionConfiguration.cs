/*
 * Maps CashierTransaction with Id as its primary key and sets nothing else, so value generation,
 * columns and relationships all come from EF Core conventions.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class CashierTransactionConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.CashierTransaction>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.CashierTransaction> builder)
	{
		builder.HasKey(m => m.Id);
	}
}
