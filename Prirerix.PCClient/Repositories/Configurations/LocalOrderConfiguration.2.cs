using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Maps LocalOrder with its LocalTickets, joined through the ticket's OrderId foreign key.
/// </summary>
public class LocalOrderConfiguration : IEntityMappingConfiguration<LocalOrder>
{
    public void Map(EntityTypeBuilder<LocalOrder> builder)
    {
        builder.HasKey(m => m.Id);

        // Each local ticket points back to one local order.
        builder.HasMany(m => m.LocalTickets)
            .WithOne(t => t.LocalOrder)
            .HasForeignKey(t => t.OrderId);
    }
}
