/*
 * Maps LocalOrder for Entity Framework Core, making Id the key and linking each order to many
 * LocalTickets.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LocalOrderConfiguration : IEntityMappingConfiguration<LocalOrder>
{
    public void Map(EntityTypeBuilder<LocalOrder> builder)
    {
        builder.HasKey(m => m.Id);
        // The ticket's OrderId is the foreign key to this entity's Id; LocalOrder.OrderId plays no
        // part here.
        builder.HasMany(m => m.LocalTickets)
            .WithOne(t => t.LocalOrder)
            .HasForeignKey(t => t.OrderId);
    }
}
