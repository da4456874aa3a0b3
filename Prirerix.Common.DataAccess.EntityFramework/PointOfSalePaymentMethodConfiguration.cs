using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PointOfSalePaymentMethod"/> entity.
/// Configures table name, key, properties and relationships.
/// </summary>
internal class PointOfSalePaymentMethodConfiguration : IEntityMappingConfiguration<PointOfSalePaymentMethod>
{

    /// <summary>
    /// Creates the complete mapping between the <see cref="PointOfSalePaymentMethod"/> entity and the underlying database
    /// </summary>
    /// <param name="modelBuilder">Context to make the mapping on</param>
    public void Map(EntityTypeBuilder<PointOfSalePaymentMethod> modelBuilder)
    {
        // Each payment method row has its own ID key, so the same outlet and payment method pair
        // is not made unique by this mapping.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.PointOfSaleId).HasColumnName("PosID");
        // The ZahlungsartID column is the foreign key for the PaymentMethod relationship below.
        modelBuilder.Property(m => m.PaymentMethodId).HasColumnName("ZahlungsartID");

        // Many-to-one relationship from this entity to PointOfSale
        modelBuilder.HasOne(ppm => ppm.PointOfSale)
            .WithMany(p => p.PointOfSalePaymentMethods)
            .HasForeignKey(p => p.PointOfSaleId);

        // Many-to-one relationship from this entity to PaymentMethod
        modelBuilder.HasOne(ppm => ppm.PaymentMethod)
            .WithMany(pm => pm.PointOfSalePaymentMethods)
            .HasForeignKey(pm => pm.PaymentMethodId);

        // This is the join table between outlets and payment methods, modelled as its own entity
        // so that its ID and both foreign keys stay visible.
        modelBuilder.ToTable("tblPosPaymentMethods");
    }
}
