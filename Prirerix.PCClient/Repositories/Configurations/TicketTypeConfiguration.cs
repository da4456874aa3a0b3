/*
 * Maps TicketType with a caller-supplied key, ties each ticket type to one event, gives it a
 * collection of seat ticket types, and keeps SenderEmail out of the database model.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class TicketTypeConfiguration : IEntityMappingConfiguration<TicketType>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<TicketType> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();

            builder.HasOne(m => m.Event)
                    .WithMany(e => e.TicketTypes)
                    .HasForeignKey(tt => tt.EventId);

            builder.HasMany(m => m.SeatTicketTypes)
                   .WithOne(stt => stt.TicketType)
                   .HasForeignKey(stt => stt.TicketTypeId);

            // Column dropped by migration TypeTypeScanSettings.
            builder.Ignore(m => m.SenderEmail);
        }
    }
}
