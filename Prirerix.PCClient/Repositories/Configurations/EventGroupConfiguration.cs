/*
 * Maps EventGroup to its table: Id is the primary key, and each group belongs to one Organizer
 * through OrganizerId, with the Organizer listing its groups in EventGroups.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class EventGroupConfiguration : IEntityMappingConfiguration<EventGroup>
{
    public void Map(EntityTypeBuilder<EventGroup> builder)
    {
        builder.HasKey(m => m.Id);

        // EF Core never generates these Ids, so the caller must set one on each group before
        // saving it.
        builder.Property(m => m.Id)
            .ValueGeneratedNever();

        builder.HasOne(m => m.Organizer)
            .WithMany(o => o.EventGroups)
            .HasForeignKey(m => m.OrganizerId);
    }
}
