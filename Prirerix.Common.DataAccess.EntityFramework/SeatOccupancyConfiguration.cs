/*
 * Maps SeatOccupancy to tblSitzBelegung. For a seat and an event it records the seat status,
 * whether the organizer reserved the seat, the reserving session, the order and when the
 * reservation was made.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class SeatOccupancyConfiguration : IEntityMappingConfiguration<SeatOccupancy>
{
    public void Map(EntityTypeBuilder<SeatOccupancy> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.SeatId).HasColumnName("SitzID");
        modelBuilder.Property(m => m.SeatStatusId).HasColumnName("SitzStatus");
        modelBuilder.Property(m => m.IsReservedOrganizer).HasColumnName("IsReserviertVeranstalter");
        // EventId, OrderId and SeatStatusId are mapped only as plain columns; Seat is the only
        // relationship configured in this mapping.
        modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
        modelBuilder.Property(m => m.ReservedBySessionId).HasColumnName("ReservedBySessionId");
        modelBuilder.Property(m => m.OrderId).HasColumnName("OrderID");
        modelBuilder.Property(m => m.DateReserved).HasColumnName("DateReserved");
        // Matches the HasMany declaration in SeatConfiguration, which uses the same SeatId key.
        modelBuilder.HasOne(so => so.Seat)
                    .WithMany(s => s.SeatOccupancy)
                    .HasForeignKey(so => so.SeatId);
        modelBuilder.ToTable("tblSitzBelegung");
    }
}
