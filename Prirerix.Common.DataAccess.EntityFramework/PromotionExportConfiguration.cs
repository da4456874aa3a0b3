/*
 * Maps PromotionExport, a flat row with no key, to the database view "PromotionsExportView". Each
 * row combines a promotion code and its flags (used, voucher, unlock, cancelled) with three
 * separate sets of contact columns: the plain address fields, the Booked fields and the
 * VoucherBuyer fields. It also carries five numbered code columns, the organizer and promotion ids
 * and a creation date.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

public class PromotionExportConfiguration : IEntityMappingConfiguration<PromotionExport>
{
    public void Map(EntityTypeBuilder<PromotionExport> modelBuilder)
    {
        // ToView points queries at the view instead of a table, and EF Core migrations do not
        // create or alter an object mapped this way.
        modelBuilder.ToView("PromotionsExportView");
        // Without a key, EF Core does not track these rows and cannot insert, update or delete
        // them through SaveChanges. Identical rows from the view come back as separate objects.
        modelBuilder.HasNoKey();

        modelBuilder.Property(m => m.Description).HasColumnName("Description");
        modelBuilder.Property(m => m.Code).HasColumnName("Promotioncode");
        modelBuilder.Property(m => m.IsUsed).HasColumnName("Used");
        modelBuilder.Property(m => m.IsVoucher).HasColumnName("IsVoucher");
        modelBuilder.Property(m => m.IsUnlockTicketType).HasColumnName("IsUnlockTicketType");
        // The plain address properties read the TXT_ columns. Property and column names differ, so
        // each string must match the view exactly.
        modelBuilder.Property(m => m.Company).HasColumnName("TXT_Adresse1");
        modelBuilder.Property(m => m.Street).HasColumnName("TXT_Strasse");
        modelBuilder.Property(m => m.PostCode).HasColumnName("TXT_PLZ");
        modelBuilder.Property(m => m.City).HasColumnName("TXT_Ort");
        modelBuilder.Property(m => m.FirstName).HasColumnName("TXT_Vorname");
        modelBuilder.Property(m => m.LastName).HasColumnName("TXT_Name");
        modelBuilder.Property(m => m.Email).HasColumnName("TXT_EMail");
        modelBuilder.Property(m => m.Code1).HasColumnName("Code1");
        modelBuilder.Property(m => m.Code2).HasColumnName("Code2");
        modelBuilder.Property(m => m.Code3).HasColumnName("Code3");
        modelBuilder.Property(m => m.Code4).HasColumnName("Code4");
        modelBuilder.Property(m => m.Code5).HasColumnName("Code5");
        // The Booked properties read a second, separate set of address columns from the same row.
        modelBuilder.Property(m => m.BookedCompany).HasColumnName("BookedAdresse");
        modelBuilder.Property(m => m.BookedStreet).HasColumnName("BookedStrasse");
        modelBuilder.Property(m => m.BookedPostCode).HasColumnName("BookedPLZ");
        modelBuilder.Property(m => m.BookedCity).HasColumnName("BookedOrt");
        modelBuilder.Property(m => m.BookedFirstName).HasColumnName("BookedVorname");
        modelBuilder.Property(m => m.BookedLastName).HasColumnName("BookedName");
        modelBuilder.Property(m => m.BookedEmail).HasColumnName("BookedEmail");
        modelBuilder.Property(m => m.UniqueKey).HasColumnName("uniqueKey");
        modelBuilder.Property(m => m.IsCancelled).HasColumnName("storniert");
        // OrganizerID and PromotionID are plain values here. No relationship is configured, so
        // they can only be used in ordinary query filters, not as navigations.
        modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerID");
        modelBuilder.Property(m => m.PromotionId).HasColumnName("PromotionID");
        modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
        // The VoucherBuyer properties read a third set of person columns, which adds phone and
        // mobile numbers that the other two sets lack.
        modelBuilder.Property(m => m.VoucherBuyerFirstName).HasColumnName("PersonFirstname");
        modelBuilder.Property(m => m.VoucherBuyerLastName).HasColumnName("PersonName");
        modelBuilder.Property(m => m.VoucherBuyerEmail).HasColumnName("PersonEmail");
        modelBuilder.Property(m => m.VoucherBuyerPhone).HasColumnName("PersonTelefon");
        modelBuilder.Property(m => m.VoucherBuyerMobile).HasColumnName("PersonMobile");
        modelBuilder.Property(m => m.VoucherBuyerStreet).HasColumnName("PersonStrasse");
        modelBuilder.Property(m => m.VoucherBuyerPostCode).HasColumnName("PersonPlz");
        modelBuilder.Property(m => m.VoucherBuyerCity).HasColumnName("PersonOrt");
    }
}
