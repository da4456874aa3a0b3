/*
 * Maps EventGroupEvent as a join entity with its own Id key, linking one EventGroup to one Event
 * through EventGroupId and EventId, so groups and events reach each other through their
 * EventGroupEvents collections.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class EventGroupEventConfiguration : IEntityMappingConfiguration<EventGroupEvent>
{
    public void Map(EntityTypeBuilder<EventGroupEvent> builder)
    {
        // Unlike most keys in these mappings, this one has no ValueGeneratedNever, so EF Core's
        // default key value-generation convention applies.
        builder.HasKey(m => m.Id);

        builder.HasOne(ege => ege.EventGroup)
            .WithMany(eg => eg.EventGroupEvents)
            .HasForeignKey(ege => ege.EventGroupId);

        builder.HasOne(ege => ege.Event)
            .WithMany(e => e.EventGroupEvents)
            .HasForeignKey(ege => ege.EventId);
    }
}
