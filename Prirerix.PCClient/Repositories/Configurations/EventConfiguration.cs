namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Events keep incoming Ids and link to an organizer and a seat map.
/// </summary>
public class EventConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.Event>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.Event> builder)
	{
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, object>>)((Prirerix.PCClient.Models.Event m) => m.Id));
		// Id is stored as supplied. Two events with the same Id in one save fail.
		builder.Property<int>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, int>>)((Prirerix.PCClient.Models.Event m) => m.Id)).ValueGeneratedNever();
		// Organizer.Events is the inverse, and OrganizerId must refer to an organizer present
		// locally when the foreign key is enforced.
		builder.HasOne<Prirerix.PCClient.Models.Organizer>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, Prirerix.PCClient.Models.Organizer>>)((Prirerix.PCClient.Models.Event m) => m.Organizer)).WithMany((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Organizer, System.Collections.Generic.IEnumerable<Prirerix.PCClient.Models.Event>>>)((Prirerix.PCClient.Models.Organizer o) => o.Events)).HasForeignKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, object>>)((Prirerix.PCClient.Models.Event e) => e.OrganizerId));
		// The foreign key to SeatMap is ZoneMapId, not a SeatMapId. SeatMap has no inverse
		// collection, so events for a seat map are found by querying on ZoneMapId.
		builder.HasOne<Prirerix.PCClient.Models.SeatMap>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, Prirerix.PCClient.Models.SeatMap>>)((Prirerix.PCClient.Models.Event m) => m.SeatMap)).WithMany((string)null).HasForeignKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, object>>)((Prirerix.PCClient.Models.Event e) => e.ZoneMapId));
		// Column dropped by migration EntryStatusAddedToScalLog.
		builder.Ignore((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.Event, object>>)((Prirerix.PCClient.Models.Event m) => m.EmailTemplate));
	}
}
