/*
 * Maps Seat to tblSitz with its number, position, status, drawing coordinates and rotation. A seat
 * belongs to one row through RowId and owns occupancy records and event layout entries, each of
 * which points back by SeatId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class SeatConfiguration : IEntityMappingConfiguration<Seat>
{
    public void Map(EntityTypeBuilder<Seat> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.SeatNr).HasColumnName("SitzNr");
        modelBuilder.Property(m => m.RowId).HasColumnName("ReiheID");
        modelBuilder.Property(m => m.SeatPos).HasColumnName("SitzPos");
        modelBuilder.Property(m => m.Status).HasColumnName("Status");
        modelBuilder.Property(m => m.PosX).HasColumnName("PosX");
        modelBuilder.Property(m => m.PosY).HasColumnName("PosY");
        modelBuilder.Property(m => m.Rotation).HasColumnName("Rotation");
        modelBuilder.HasOne(m => m.Row)
                    .WithMany(r => r.Seats)
                    .HasForeignKey(m => m.RowId);
        // The occupancy relationship is also declared in SeatOccupancyConfiguration with the same
        // SeatId key; the two declarations must agree.
        modelBuilder.HasMany(m => m.SeatOccupancy)
                    .WithOne(so => so.Seat)
                    .HasForeignKey(m => m.SeatId);
        // EventLayouts depends on a SeatId property of the layout entity, and this link is
        // configured only from the seat side in these mappings.
        modelBuilder.HasMany(m => m.EventLayouts)
                    .WithOne(el => el.Seat)
                    .HasForeignKey(m => m.SeatId);
        modelBuilder.ToTable("tblSitz");
    }
}
