/*
 * Maps EventLayout onto tblEventLayout as the row joining a Seat to a ticket type, with
 * occupancies hanging off each layout row.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventLayoutConfiguration : IEntityMappingConfiguration<EventLayout>
    {
        public void Map(EntityTypeBuilder<EventLayout> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.SeatId).HasColumnName("SitzID");
            // OrganizerTicketTypeId is the foreign key for the TicketType navigation below, but
            // its name does not match that navigation, so the relationship sets it explicitly.
            modelBuilder.Property(m => m.OrganizerTicketTypeId).HasColumnName("VeranstalterTicketID");

            modelBuilder.HasOne(el => el.Seat)
                .WithMany(s => s.EventLayouts)
                .HasForeignKey(el => el.SeatId);

            modelBuilder.HasOne(el => el.TicketType)
                .WithMany(tt => tt.EventLayouts)
                .HasForeignKey(el => el.OrganizerTicketTypeId);

            // Occupancies point back through EventLayoutId, so each occupancy with an
            // EventLayoutId belongs to that layout's seat and ticket type.
            modelBuilder.HasMany(el => el.Occupancies)
                .WithOne(o => o.EventLayout)
                .HasForeignKey(o => o.EventLayoutId);

            modelBuilder.ToTable("tblEventLayout");
        }
    }
}
