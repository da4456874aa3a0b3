/*
 * Maps ScanLog records to table tblScanlog and binds each property to its stored column, many of
 * which are named differently from the property. Each scan log refers to a ticket, which lists its
 * scan logs back through ScanLogs, and to an event that has no collection pointing back. Both
 * links use foreign key columns that are also mapped as ordinary properties, so the navigation and
 * the id property describe the same value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class ScanLogConfiguration : IEntityMappingConfiguration<ScanLog>
    {
        public void Map(EntityTypeBuilder<ScanLog> builder)
        {
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.TimeStamp).HasColumnName("Zeitpunkt");
            builder.Property(m => m.TicketUniqueKey).HasColumnName("Ticketkey");
            builder.Property(m => m.StatusId).HasColumnName("Pruefstatus");
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterInfoId");
            builder.Property(m => m.EventId).HasColumnName("EventId");
            builder.Property(m => m.TicketTypeId).HasColumnName("VeranstalterTicketId");
            builder.Property(m => m.TicketId).HasColumnName("TicketID");
            builder.Property(m => m.IsDeleted).HasColumnName("Deleted");
            builder.Property(m => m.DeleteDate).HasColumnName("DeleteDate");
            builder.Property(m => m.MacAddress).HasColumnName("MacAddress");
            builder.Property(m => m.DeviceName).HasColumnName("DeviceName");
            // Property and column names differ here: ExistScan reads and writes the ExitScan
            // column.
            builder.Property(m => m.ExistScan).HasColumnName("ExitScan");
            builder.Property(m => m.DeviceId).HasColumnName("DeviceId");
            builder.Property(m => m.EntryStatusId).HasColumnName("EntryStatusID");
            builder.Property(m => m.TicketBuyerName).HasColumnName("TicketBuyerName");
            builder.Property(m => m.TicketBuyerLastName).HasColumnName("TicketBuyerLastName");
            // TicketId is the foreign key, so Ticket.ScanLogs collects every scan log whose
            // TicketId matches that ticket's key.
            builder
                .HasOne(sc => sc.Ticket)
                .WithMany(t => t.ScanLogs)
                .HasForeignKey(sc => sc.TicketId);
            // WithMany() is given no argument because the event type has no collection of scan
            // logs; the link can only be followed from the scan log.
            builder
                .HasOne(sc => sc.Event)
                .WithMany()
                .HasForeignKey(sc => sc.EventId);
            builder.ToTable("tblScanlog");
        }
    }
}
