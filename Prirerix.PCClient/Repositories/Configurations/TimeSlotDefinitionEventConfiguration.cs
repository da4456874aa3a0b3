/*
 * Maps TimeSlotDefinitionEvent as a link row between one event and one time slot definition, with
 * an inverse collection on each parent.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    internal class TimeSlotDefinitionEventConfiguration : IEntityMappingConfiguration<TimeSlotDefinitionEvent>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TimeSlotDefinitionEvent> builder)
        {
            // Unlike TimeSlotAvailabilityOverride, this mapping declares no unique index on the
            // event and definition pair.
            builder.HasKey(m => m.Id);

            builder.HasOne(tsdtt => tsdtt.Event)
                   .WithMany(e => e.TimeSlotDefinitionEvents)
                   .HasForeignKey(tsde => tsde.EventId);

            builder.HasOne(tsdtt => tsdtt.TimeSlotDefinition)
                   .WithMany(tsd => tsd.TimeSlotDefinitionEvents)
                   .HasForeignKey(tsde => tsde.TimeSlotDefinitionId);
        }
    }
}
