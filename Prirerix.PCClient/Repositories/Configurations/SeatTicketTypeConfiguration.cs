/*
 * Maps SeatTicketType, which links a Seat to a TicketType so that one seat can be offered under
 * several ticket types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class SeatTicketTypeConfiguration : IEntityMappingConfiguration<SeatTicketType>
    {
        public void Map(EntityTypeBuilder<SeatTicketType> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // This unique composite index allows each seat only once per ticket type. Saving a
            // duplicate TicketTypeId and SeatId pair makes the database reject the insert.
            builder.HasIndex(m => new { m.TicketTypeId, m.SeatId }).IsUnique();
            // This matches the HasMany side declared in SeatConfiguration, with the same
            // navigations and SeatId key.
            builder.HasOne(m => m.Seat)
                .WithMany(s => s.SeatTicketTypes)
                .HasForeignKey(m => m.SeatId);
            builder.HasOne(m => m.TicketType)
                .WithMany(tt => tt.SeatTicketTypes)
                .HasForeignKey(m => m.TicketTypeId);
        }
    }
}
