/*
 * Maps Occupancy with an Id key that the application assigns, and with one-to-many links to Seat
 * through SeatId and to Zone through ZoneId.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class OccupancyConfiguration : IEntityMappingConfiguration<Occupancy>
{
    public void Map(EntityTypeBuilder<Occupancy> builder)
    {
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Id)
            .ValueGeneratedNever();

        builder.HasOne(m => m.Seat)
            .WithMany()
            .HasForeignKey(m => m.SeatId);

        builder.HasOne(m => m.Zone)
            .WithMany()
            .HasForeignKey(m => m.ZoneId);

    }
}
