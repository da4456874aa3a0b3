/*
 * Maps EventGroupEvent onto tblEventGroupEvents. Each row has its own Id and joins one EventGroup
 * to one Event, so groups and events relate many-to-many through it.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventGroupEventConfiguration : IEntityMappingConfiguration<EventGroupEvent>
    {
        public void Map(EntityTypeBuilder<EventGroupEvent> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.EventGroupId).HasColumnName("EventGroupID");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");

            // This repeats the relationship set up in EventGroupConfiguration from the group side,
            // and both must name EventGroup, EventGroupEvents and EventGroupId alike.
            modelBuilder.HasOne(ege => ege.EventGroup)
                .WithMany(eg => eg.EventGroupEvents)
                .HasForeignKey(ege => ege.EventGroupId);

            modelBuilder.HasOne(ege => ege.Event)
                .WithMany(e => e.EventGroupEvents)
                .HasForeignKey(ege => ege.EventId);

            modelBuilder.ToTable("tblEventGroupEvents");
        }
    }
}
