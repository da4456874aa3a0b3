namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Join between events and points of sale, tying each event to the points of sale it is linked to.
/// </summary>
public class EventByPointOfSaleConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.EventByPointOfSale>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.EventByPointOfSale> builder)
	{
		// Id keeps default generation, so link rows can be added without an incoming Id. Nothing
		// here stops the same event and point of sale pair from being stored twice.
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventByPointOfSale, object>>)((Prirerix.PCClient.Models.EventByPointOfSale m) => m.Id));
		// Event.EventByPointOfSales is the inverse collection, so loading an event with Include
		// can bring its point-of-sale links.
		builder.HasOne<Prirerix.PCClient.Models.Event>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventByPointOfSale, Prirerix.PCClient.Models.Event>>)((Prirerix.PCClient.Models.EventByPointOfSale m) => m.Event)).WithMany((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, System.Collections.Generic.IEnumerable<Prirerix.PCClient.Models.EventByPointOfSale>>>)((Prirerix.PCClient.Models.Event e) => e.EventByPointOfSales)).HasForeignKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventByPointOfSale, object>>)((Prirerix.PCClient.Models.EventByPointOfSale ep) => ep.EventId));
		// PointOfSale has no inverse collection. Links are reached only from this side through
		// PointOfSaleId, which must match a stored point of sale.
		builder.HasOne<Prirerix.PCClient.Models.PointOfSale>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventByPointOfSale, Prirerix.PCClient.Models.PointOfSale>>)((Prirerix.PCClient.Models.EventByPointOfSale m) => m.PointOfSale)).WithMany((string)null).HasForeignKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.EventByPointOfSale, object>>)((Prirerix.PCClient.Models.EventByPointOfSale e) => e.PointOfSaleId));
	}
}
