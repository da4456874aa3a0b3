/*
 * Maps the Occupancy model to the table tblBelegung and sets up its two relationships. Each
 * occupancy points to an EventLayout, which lists its occupancies in Occupancies. Each also points
 * to a ZoneEvent, which has no collection leading back to them.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OccupancyConfiguration : IEntityMappingConfiguration<Occupancy>
    {
        public void Map(EntityTypeBuilder<Occupancy> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.EventLayoutId).HasColumnName("EventLayoutID");
            // These two foreign-key properties are the ones named in the relationships below, so
            // their column names decide which columns EF Core joins on.
            modelBuilder.Property(m => m.ZoneEventId).HasColumnName("ZoneEventID");

            // FK: EventLayout optional
            modelBuilder
                .HasOne(o => o.EventLayout)
                .WithMany(el => el.Occupancies)
                .HasForeignKey(o => o.EventLayoutId);

            // FK: ZoneEvent
            modelBuilder
                .HasOne(o => o.ZoneEvent)
                .WithMany()
                .HasForeignKey(o => o.ZoneEventId);

            modelBuilder.ToTable("tblBelegung");
        }
    }
}
