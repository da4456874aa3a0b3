/*
 * Maps PointOfSale for Entity Framework Core. Its Id is the key, and the application must assign
 * it. Each point of sale references one Address through AddressId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations
{
    public class PointOfSaleConfiguration : IEntityMappingConfiguration<PointOfSale>
    {
        public void Map(EntityTypeBuilder<PointOfSale> builder)
        {
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).ValueGeneratedNever();
            // Because WithMany() has no argument, Address has no collection leading back to its
            // points of sale.
            builder.HasOne(m => m.Address)
                .WithMany()
                .HasForeignKey(m => m.AddressId);
        }
    }
}
