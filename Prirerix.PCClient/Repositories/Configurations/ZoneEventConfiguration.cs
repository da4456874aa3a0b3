/*
 * Maps ZoneEvent with a key that follows EF's conventions and a link to one event.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class ZoneEventConfiguration : IEntityMappingConfiguration<ZoneEvent>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<ZoneEvent> builder)
        {
            builder.HasKey(m => m.Id);

            // Event keeps no collection of zone events, so the link can only be followed from the
            // ZoneEvent side.
            builder.HasOne(ze => ze.Event)
                .WithMany()
                .HasForeignKey(ze => ze.EventId);
        }
    }
}
