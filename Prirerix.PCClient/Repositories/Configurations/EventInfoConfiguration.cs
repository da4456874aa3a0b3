/*
 * Maps EventInfo with an Id key that the application assigns, and ties each record to one Event
 * through EventId, with Event exposing its records as EventInfos.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class EventInfoConfiguration : IEntityMappingConfiguration<EventInfo>
{
    public void Map(EntityTypeBuilder<EventInfo> builder)
    {
        builder.HasKey(m => m.Id);

        // EF Core will not generate these Ids, so each EventInfo needs an Id set before it is
        // saved.
        builder.Property(m => m.Id)
            .ValueGeneratedNever();

        builder.HasOne(ei => ei.Event)
            .WithMany(e => e.EventInfos)
            .HasForeignKey(ei => ei.EventId);
    }
}
