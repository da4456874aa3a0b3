/*
 * Maps Zone with a caller-supplied key, each zone belonging to one seat map that holds a Zones
 * collection.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class ZoneConfiguration : IEntityMappingConfiguration<Zone>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Zone> builder)
        {
            builder.HasKey(m => m.Id);
            // New zones must arrive with their Id already set, since EF generates none.
            builder.Property(m => m.Id).ValueGeneratedNever(); //INT vanuit Api 

            builder.HasOne(m => m.SeatMap)
                    .WithMany(s => s.Zones)
                    .HasForeignKey(m => m.SeatMapId);
        }
    }
}
