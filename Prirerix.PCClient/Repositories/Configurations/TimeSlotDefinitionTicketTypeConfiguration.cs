/*
 * Maps TimeSlotDefinitionTicketType as a link row tying one ticket type to one time slot
 * definition, with a collection of these rows on each parent.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    internal class TimeSlotDefinitionTicketTypeConfiguration : IEntityMappingConfiguration<TimeSlotDefinitionTicketType>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TimeSlotDefinitionTicketType> builder)
        {
            builder.HasKey(m => m.Id);

            builder.HasOne(tsdtt => tsdtt.TicketType)
                   .WithMany(tt => tt.TimeSlotDefinitionTicketTypes)
                   .HasForeignKey(tsdtt => tsdtt.TicketTypeId);

            // This relationship is also declared from the TimeSlotDefinition side, and both
            // declarations describe the same foreign key, so they must be kept in step.
            builder.HasOne(tsdtt => tsdtt.TimeSlotDefinition)
                   .WithMany(tsd => tsd.TimeSlotDefinitionTicketTypes)
                   .HasForeignKey(tsdtt => tsdtt.TimeSlotDefinitionId);
        }
    }
}
