/*
 * Maps TimeSlotDefinition with a caller-supplied key and two child collections, availability
 * overrides and ticket-type links, each keyed by TimeSlotDefinitionId.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class TimeSlotDefinitionConfiguration : IEntityMappingConfiguration<TimeSlotDefinition>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TimeSlotDefinition> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();

            // These relationships are also configured from the child side in their own mappings,
            // and EF merges both ends, so the navigations and foreign keys named here must match
            // those.
            builder.HasMany(m => m.TimeSlotAvailabilityOverrides)
                .WithOne(tsao => tsao.TimeSlotDefinition)
                .HasForeignKey(tsao => tsao.TimeSlotDefinitionId);

            builder.HasMany(m => m.TimeSlotDefinitionTicketTypes)
                .WithOne(tsdtt => tsdtt.TimeSlotDefinition)
                .HasForeignKey(tsdtt => tsdtt.TimeSlotDefinitionId);
        }
    }
}
