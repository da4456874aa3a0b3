/*
 * Maps the PointOfSale entity onto the tblPosInfo table with EF Core's fluent API: Id is the key,
 * every listed property is bound to an explicitly named column, and two relationships are
 * declared. Map only records configuration on the builder it is given and reads no data. The link
 * to PointOfSalePaymentMethods is declared here and again from the other end in
 * PointOfSalePaymentMethodConfiguration, with the same foreign key.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Entity mapping configuration for the <see cref="PointOfSale"/> entity.
/// Configures table name, key, properties and relationships.
/// </summary>
internal class PointOfSaleConfiguration : IEntityMappingConfiguration<PointOfSale>
{

    /// <summary>
    /// Creates the complete mapping between the <see cref="PointOfSale"/> entity and the underlying database
    /// </summary>
    /// <param name="modelBuilder">Context to make the mapping on</param>
    public void Map(EntityTypeBuilder<PointOfSale> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        // Column names are set for every property, even where they match the property name, so
        // renaming a C# property leaves the column it binds to unchanged.
        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // Several columns differ from their properties, for example UserName binds to Benutzername
        // and IsPublic to PublicPos, so raw SQL against this table must use the column names.
        modelBuilder.Property(m => m.UserName).HasColumnName("Benutzername");
        modelBuilder.Property(m => m.PasswordHash).HasColumnName("PasswordHash");
        modelBuilder.Property(m => m.PasswordHashPrirerixStaff).HasColumnName("PasswordHashPrirerixStaff");
        // ParentId binds to the Parent column and is the foreign key of the self-reference
        // declared below.
        modelBuilder.Property(m => m.ParentId).HasColumnName("Parent");
        modelBuilder.Property(m => m.Name).HasColumnName("Name");
        modelBuilder.Property(m => m.Coordinates).HasColumnName("Coordinates");
        modelBuilder.Property(m => m.PosChargeGroupId).HasColumnName("PosChargeGroupID");
        modelBuilder.Property(m => m.IsPublic).HasColumnName("PublicPos");
        modelBuilder.Property(m => m.AddressId).HasColumnName("AdressID");
        modelBuilder.Property(m => m.IsInactive).HasColumnName("Inactive");
        modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
        modelBuilder.Property(m => m.InsuranceChargeType).HasColumnName("InsuranceChargeType");
        modelBuilder.Property(m => m.HideInsurance).HasColumnName("HideInsurance");
        modelBuilder.Property(m => m.AllowEnteringBuyer).HasColumnName("KannBenutzerWaehlen");
        modelBuilder.Property(m => m.EnteringBuyerMandatory).HasColumnName("NameMandatory");
        modelBuilder.Property(m => m.InvoiceAddress).HasColumnName("RGAdresse");
        modelBuilder.Property(m => m.DatatransMerchantId).HasColumnName("DatatransMerchantID");
        modelBuilder.Property(m => m.ServiceCommission).HasColumnName("MargeAbrechnung");
        modelBuilder.Property(m => m.VATPercentage).HasColumnName("VATRate");
        modelBuilder.Property(m => m.POSPaysOrganizer).HasColumnName("POSpaysOrganizer");
        modelBuilder.Property(m => m.PosChargeVATPercentage).HasColumnName("PosChargeVatPer");
        modelBuilder.Property(m => m.OpeningHoursMondayToFriday).HasColumnName("TimingMonToFri");
        modelBuilder.Property(m => m.OpeningHoursSaturday).HasColumnName("TimingSat");
        modelBuilder.Property(m => m.OpeningHoursSunday).HasColumnName("TimingSun");
        modelBuilder.Property(m => m.CanModifyPrice).HasColumnName("CanModifyPrice");
        modelBuilder.Property(m => m.Url).HasColumnName("Url");
        modelBuilder.Property(m => m.Editable).HasColumnName("Editable");

        // Self-referencing relationship: PointOfSale -> Parent PointOfSale
        modelBuilder.HasOne(pp => pp.ParentPointOfSale)   // One ParentPointOfSale (can be null)
                    .WithMany()                        // Has no navigation in return direction
                    .HasForeignKey(p => p.ParentId);

        // This is the same relationship that PointOfSalePaymentMethodConfiguration declares from
        // the other end, and both name PointOfSaleId as the foreign key, so a change to either end
        // must be made in the other as well.
        modelBuilder.HasMany(pos => pos.PointOfSalePaymentMethods)
                    .WithOne(p => p.PointOfSale)
                    .HasForeignKey(p => p.PointOfSaleId);

        // Binds the entity to tblPosInfo; the order relative to the calls above does not matter
        // because they only record configuration.
        modelBuilder.ToTable("tblPosInfo");
    }
}
