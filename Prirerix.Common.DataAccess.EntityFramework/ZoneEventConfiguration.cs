/*
 * Maps ZoneEvent onto tblZoneEvent, with one zone ID and one event ID per row. It makes each
 * ZoneEvent the dependent side of Event.ZoneEvents through EventId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	class ZoneEventConfiguration : IEntityMappingConfiguration<ZoneEvent>
	{
        public void Map(EntityTypeBuilder<ZoneEvent> modelBuilder)
        {
            modelBuilder
                .HasKey(m => m.Id);

            modelBuilder
                .Property(m => m.Id)
                .HasColumnName("ID");

            modelBuilder
                .Property(m => m.EventId)
                .HasColumnName("EventID");

            modelBuilder
                .Property(m => m.ZoneId)
                .HasColumnName("ZoneID");

            // The property and column names differ here, so renaming either side means this
            // mapping must be updated.
            modelBuilder
                .Property(m => m.OrganizerTicketTypeId)
                .HasColumnName("VeranstalterTicket");

            // EventId serves both as a mapped column and as the foreign key, so Event.ZoneEvents
            // holds the rows whose EventID matches.
            modelBuilder
                .HasOne(ze => ze.Event)
                .WithMany(e => e.ZoneEvents)
                .HasForeignKey(ze => ze.EventId);

            modelBuilder.ToTable("tblZoneEvent");
        }
    }
}
