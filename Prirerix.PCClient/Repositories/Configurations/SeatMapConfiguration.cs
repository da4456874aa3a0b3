/*
 * Maps SeatMap with an Id assigned by the application, as the principal of its zones.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class SeatMapConfiguration : IEntityMappingConfiguration<SeatMap>
    {
        public void Map(EntityTypeBuilder<SeatMap> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // This relationship is set from the principal side, so the m in HasForeignKey is a
            // Zone. Its SeatMapId points to the map, and Zone.SeatMap navigates back.
            builder.HasMany(m => m.Zones)
                .WithOne(z => z.SeatMap)
                .HasForeignKey(m => m.SeatMapId);
        }
    }
}
