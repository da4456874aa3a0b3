/*
 * Maps Seat with an Id assigned by the application. Each seat belongs to one Zone and owns many
 * SeatTicketType rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class SeatConfiguration : IEntityMappingConfiguration<Seat>
    {
        public void Map(EntityTypeBuilder<Seat> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            builder.HasOne(m => m.Zone)
                .WithMany(s => s.Seats)
                .HasForeignKey(m => m.ZoneId);
            // SeatTicketTypeConfiguration declares this same relationship from its own end, with
            // the same navigations and the SeatId key, so a change must be made in both places.
            builder.HasMany(m => m.SeatTicketTypes)
                .WithOne(stt => stt.Seat)
                .HasForeignKey(m => m.SeatId);
        }
    }
}
