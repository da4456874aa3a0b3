/*
 * Maps the PaymentMethod entity onto the tblZahlungsart table. Each property is bound to an
 * explicitly named column, and the entity's one-to-many link to EventPaymentMethod rows is wired
 * up.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PaymentMethodConfiguration : IEntityMappingConfiguration<PaymentMethod>
{
    public void Map(EntityTypeBuilder<PaymentMethod> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // Description is stored in the column Zahlungsart rather than under its own property name.
        modelBuilder.Property(m => m.Description).HasColumnName("Zahlungsart");
        modelBuilder.Property(m => m.Provider).HasColumnName("Provider");
        modelBuilder.Property(m => m.ImmediatelyPaid).HasColumnName("ImmediatelyPaid");
        modelBuilder.Property(m => m.PaymentOptionGroupId).HasColumnName("PaymentOptionGroupID");
        modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");

        // Each payment method owns many EventPaymentMethod rows. Their PaymentMethodId holds this
        // method's Id, and each row points back through its PaymentMethod navigation.
        modelBuilder.HasMany(pm => pm.EventPaymentMethods)
            .WithOne(epm => epm.PaymentMethod)
            .HasForeignKey(e => e.PaymentMethodId);

        modelBuilder.ToTable("tblZahlungsart");
    }
}
