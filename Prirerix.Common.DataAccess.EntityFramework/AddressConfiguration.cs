/*
 * Maps the Address entity onto the table TAB_Adresse with Entity Framework Core's fluent API. Map
 * receives the EntityTypeBuilder for Address and does four things: it sets Id as the primary key,
 * gives each property its column name, names the table, and declares four relationships. Two of
 * those relationships point at the country entity, and two are collections that reference the
 * address through their own AddressId. Because the builder calls only record configuration, the
 * order of the statements inside Map does not change the resulting model.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class AddressConfiguration : IEntityMappingConfiguration<Address>
{
    public void Map(EntityTypeBuilder<Address> builder)
    {
        // Id is the only key property, so each row is identified by the single ID column and EF
        // uses it for change tracking.
        builder.HasKey(m => m.Id);
        builder.Property(m => m.Id).HasColumnName("ID");
        builder.Property(m => m.Salutation).HasColumnName("TXT_Anrede");
        builder.Property(m => m.Title).HasColumnName("TXT_Titel");
        builder.Property(m => m.FirstName).HasColumnName("TXT_Vorname");
        builder.Property(m => m.LastName).HasColumnName("TXT_Name");
        // The numbered TXT_Adresse columns do not follow property order: CompanyName is 1,
        // Address2 is 2, AddressLine3 is 3 and PostOfficeBox is 4. Check the column name, not the
        // property name, when editing these.
        builder.Property(m => m.CompanyName).HasColumnName("TXT_Adresse1");
        builder.Property(m => m.PostOfficeBox).HasColumnName("TXT_Adresse4");
        builder.Property(m => m.Address2).HasColumnName("TXT_Adresse2");
        builder.Property(m => m.Street).HasColumnName("TXT_Strasse");
        builder.Property(m => m.PostCode).HasColumnName("TXT_PLZ");
        builder.Property(m => m.City).HasColumnName("TXT_Ort");
        // CountryId is also the foreign key of the Country relationship declared below, so
        // renaming this column moves that key as well.
        builder.Property(m => m.CountryId).HasColumnName("NUM_Land");
        builder.Property(m => m.LanguageId).HasColumnName("NUM_Sprache");
        builder.Property(m => m.Mobile).HasColumnName("TXT_Mobile");
        builder.Property(m => m.Phone).HasColumnName("TXT_Telefon");
        builder.Property(m => m.Email).HasColumnName("TXT_EMail");
        builder.Property(m => m.OfficeEmail).HasColumnName("TXT_Email_Buero");
        builder.Property(m => m.Website).HasColumnName("TXT_Website");
        // The delivery properties use a different column scheme ("Shipping..."), and their names
        // only partly match the property names. For example, DeliveryLastName maps to
        // ShippingFamilyname and DeliveryPostCode maps to ShippingZip.
        builder.Property(m => m.DeliverySalutation).HasColumnName("ShippingSalutation");
        builder.Property(m => m.DeliveryFirstName).HasColumnName("ShippingFirstname");
        builder.Property(m => m.DeliveryLastName).HasColumnName("ShippingFamilyname");
        builder.Property(m => m.DeliveryCompanyName).HasColumnName("ShippingCompany1");
        builder.Property(m => m.DeliveryCompanyName2).HasColumnName("ShippingCompany2");
        builder.Property(m => m.DeliveryStreet).HasColumnName("ShippingStreet");
        builder.Property(m => m.DeliveryPostCode).HasColumnName("ShippingZip");
        builder.Property(m => m.DeliveryCity).HasColumnName("ShippingCity");
        // DeliveryCountryId is the foreign key of the second country relationship.
        builder.Property(m => m.DeliveryCountryId).HasColumnName("ShippingCountry");
        builder.Property(m => m.DeliveryEmail).HasColumnName("ShippingEmail");
        builder.Property(m => m.DeliveryActive).HasColumnName("ShippingActive");
        builder.Property(m => m.FlagNewsletter).HasColumnName("BOO_Newsletter");
        builder.Property(m => m.LastModified).HasColumnName("DAT_Modified");
        builder.Property(m => m.Function).HasColumnName("TXT_Funktion");
        // Code1 to Code16 use column names equal to their property names, so these lines restate
        // EF's default mapping explicitly.
        builder.Property(m => m.Code1).HasColumnName("Code1");
        builder.Property(m => m.Code2).HasColumnName("Code2");
        builder.Property(m => m.Code3).HasColumnName("Code3");
        builder.Property(m => m.Code4).HasColumnName("Code4");
        builder.Property(m => m.Code5).HasColumnName("Code5");
        builder.Property(m => m.Code6).HasColumnName("Code6");
        builder.Property(m => m.Code7).HasColumnName("Code7");
        builder.Property(m => m.Code8).HasColumnName("Code8");
        builder.Property(m => m.Code9).HasColumnName("Code9");
        builder.Property(m => m.Code10).HasColumnName("Code10");
        builder.Property(m => m.Code11).HasColumnName("Code11");
        builder.Property(m => m.Code12).HasColumnName("Code12");
        builder.Property(m => m.Code13).HasColumnName("Code13");
        builder.Property(m => m.Code14).HasColumnName("Code14");
        builder.Property(m => m.Code15).HasColumnName("Code15");
        builder.Property(m => m.Code16).HasColumnName("Code16");
        builder.Property(m => m.AddressLine3).HasColumnName("TXT_Adresse3");
        builder.Property(m => m.Description).HasColumnName("TXT_Bezeichnung");
        builder.Property(m => m.BankIdentifierCode).HasColumnName("Bankleitzahl");
        builder.Property(m => m.OrganizerNewsLetter).HasColumnName("Organizernewsletter");
        builder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
        builder.Property(m => m.Profession).HasColumnName("TXT_Beruf");
        builder.Property(m => m.CcEmail).HasColumnName("CcEmail");
        builder.Property(m => m.StreetNumber).HasColumnName("StreetNumber");
        builder.Property(m => m.CompanyLegalForm).HasColumnName("CompanyLegalForm");
        builder.ToTable("TAB_Adresse");

        // Address has two references to the country type. Each relationship names its own inverse
        // collection, Addresses for this one and DeliveryAddresses below, so EF keeps the two
        // foreign keys apart instead of treating them as one ambiguous pair.
        builder
            .HasOne(a => a.Country)
            .WithMany(c => c.Addresses)
            .HasForeignKey(a => a.CountryId);
        builder
            .HasOne(a => a.DeliveryCountry)
            .WithMany(c => c.DeliveryAddresses)
            .HasForeignKey(a => a.DeliveryCountryId);
        // One-to-many: the AddressId foreign key lives on the login user side, so an address can
        // have zero or more login users.
        builder
            .HasMany(a => a.LoginUsers)
            .WithOne(lu => lu.Address)
            .HasForeignKey(lu => lu.AddressId);
        // Same shape as the login users: each promotion code points back to one address through
        // its AddressId.
        builder
            .HasMany(a => a.PromotionCodes)
            .WithOne(pc => pc.Address)
            .HasForeignKey(pc => pc.AddressId);
    }
}
