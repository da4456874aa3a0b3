/*
 * Maps TimeSlotAvailabilityOverride as a row joining one event to one time slot definition, and
 * allows at most one such row for each pair.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    internal class TimeSlotAvailabilityOverrideConfiguration : IEntityMappingConfiguration<TimeSlotAvailabilityOverride>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TimeSlotAvailabilityOverride> builder)
        {
            builder.HasKey(m => m.Id);

            // The unique index makes the database reject a second override for the same pair, for
            // example two rows that both have definition 3 and event 7.
            builder.HasIndex(m => new
            {
                m.TimeSlotDefinitionId,
                m.EventId
            })
            .IsUnique();

            builder.HasOne(m => m.Event)
                   .WithMany(e => e.TimeSlotAvailabilityOverrides)
                   .HasForeignKey(m => m.EventId);

            builder.HasOne(m => m.TimeSlotDefinition)
                   .WithMany(tsd => tsd.TimeSlotAvailabilityOverrides)
                   .HasForeignKey(m => m.TimeSlotDefinitionId);
        }
    }
}
