/*
 * Maps EventByPointOfSale as a link row keyed by Id. EventId ties it to an Event, which lists
 * these rows in EventByPointOfSales. PointOfSaleId ties it to a PointOfSale that has no navigation
 * back.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class EventByPointOfSaleConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.EventByPointOfSale>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.EventByPointOfSale> builder)
	{
		builder.HasKey(m => m.Id);
		builder.HasOne(m => m.Event).WithMany(e => e.EventByPointOfSales).HasForeignKey(ep => ep.EventId);
		builder.HasOne(m => m.PointOfSale).WithMany().HasForeignKey(e => e.PointOfSaleId);
	}
}
