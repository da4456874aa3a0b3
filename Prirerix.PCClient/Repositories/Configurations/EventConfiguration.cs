/*
 * Maps Event with a caller-supplied Id and links it to its Organizer, which lists it in Events.
 * SeatMap is keyed by ZoneMapId, which is named explicitly because it does not match the
 * navigation, and EmailTemplate is left out of the model entirely.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class EventConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.Event>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.Event> builder)
	{
		builder.HasKey(m => m.Id);
		builder.Property(m => m.Id).ValueGeneratedNever();
		builder.HasOne(m => m.Organizer).WithMany(o => o.Events).HasForeignKey(e => e.OrganizerId);
		builder.HasOne(m => m.SeatMap).WithMany().HasForeignKey(e => e.ZoneMapId);
		// Column dropped by migration EntryStatusAddedToScalLog.
		builder.Ignore(m => m.EmailTemplate);
	}
}
