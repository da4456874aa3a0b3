/*
 * Maps the Ticket entity for Entity Framework Core: the caller supplies its key, and each ticket
 * links by foreign key to one order, one ticket type and one occupancy.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class TicketConfiguration : IEntityMappingConfiguration<Ticket>
    {
        public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Ticket> builder)
        {
            builder.HasKey(m => m.Id);
            // No value is generated, so every new Ticket must carry its own Id before it is saved.
            builder.Property(m => m.Id).ValueGeneratedNever();  //INT aangezien webapp id aanmaakt voor Ticket

            builder.HasOne(m => m.Order)
                    .WithMany(o => o.Tickets)
                    .HasForeignKey(t => t.OrderId);

            builder.HasOne(m => m.TicketType)
                    .WithMany(tt => tt.Tickets)
                    .HasForeignKey(t => t.TicketTypeId);

            // WithMany() with no argument means Occupancy keeps no collection of tickets.
            builder.HasOne(m => m.Occupancy)
                    .WithMany()
                    .HasForeignKey(t => t.OccupancyId);
        }
    }
}
