/*
 * Maps the DeletedTicket entity onto the existing tblTicket_deleted table for Entity Framework
 * Core. Map receives the entity's EntityTypeBuilder, sets Id as the key, binds each listed
 * property to an explicitly named column, and finally names the table. Nothing is read or written
 * here; the configuration only shapes how EF Core builds SQL for this entity. Column names are
 * fixed strings that must match the database schema exactly, so C# properties can be renamed
 * freely while the string arguments cannot.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Implements the shared mapping interface for DeletedTicket, so its only job is the Map method
/// below; it holds no state and can be reused for any number of calls.
/// </summary>
public class DeletedTicketConfiguration : IEntityMappingConfiguration<DeletedTicket>
{
    /// <summary>
    /// Configures the builder in place and returns nothing. Any DeletedTicket property with no line
    /// here would still be mapped by EF Core convention to a column named after the property, so
    /// new properties need their own line if the column name differs.
    /// </summary>
    public void Map(EntityTypeBuilder<DeletedTicket> builder)
    {
        // Declares Id as the primary key, which EF Core uses for identity tracking and for the
        // WHERE clause of updates and deletes on this table.
        builder.HasKey(m => m.Id);

        // Most column names differ from their property names, for example Lastname maps to
        // PersonName and Phone2 to PersonTelefon, so queries written in raw SQL must use the
        // column strings, not the property names.
        builder.Property(m => m.Id).HasColumnName("ID");
        builder.Property(m => m.UniqueKey).HasColumnName("uniqueKey");
        builder.Property(m => m.OrderId).HasColumnName("bestellungID");
        builder.Property(m => m.TicketTypeId).HasColumnName("VeranstalterTicketID");
        builder.Property(m => m.IsCancelled).HasColumnName("storniert");
        builder.Property(m => m.Promotioncode).HasColumnName("Promotioncode");
        // The column string is kept exactly as written here; changing its spelling to look tidier
        // would point EF Core at a column that does not exist.
        builder.Property(m => m.PromotionCodeId).HasColumnName("PromoctionCodeDetailID");
        builder.Property(m => m.GeneratedPromotionCodeCode).HasColumnName("GeneratedPromocode");
        // Price, TicketTypePrice and OriginalPrice are three separate columns; this mapping stores
        // each independently and does not derive one from another.
        builder.Property(m => m.Price).HasColumnName("preis");
        builder.Property(m => m.TicketTypePrice).HasColumnName("TicketTypePrice");
        builder.Property(m => m.OriginalPrice).HasColumnName("OrgVerTicketPrice");
        builder.Property(m => m.Vat).HasColumnName("VAT");
        builder.Property(m => m.OriginalVat).HasColumnName("OrgVerTicketVAT");
        builder.Property(m => m.Remark).HasColumnName("Remark");
        builder.Property(m => m.Company).HasColumnName("PersonCompany");
        builder.Property(m => m.Firstname).HasColumnName("PersonFirstname");
        builder.Property(m => m.Lastname).HasColumnName("PersonName");
        builder.Property(m => m.Email).HasColumnName("PersonEmail");
        builder.Property(m => m.InsuranceAmount).HasColumnName("InsuranceAmount");
        builder.Property(m => m.Salutation).HasColumnName("PersonAnrede");
        builder.Property(m => m.Title).HasColumnName("PersonTitel");
        builder.Property(m => m.Function).HasColumnName("PersonFunktion");
        builder.Property(m => m.Position).HasColumnName("PersonPosition");
        // Only the column name is set for BirthDate; its SQL type comes from the property's CLR
        // type and EF Core defaults, not from this configuration.
        builder.Property(m => m.BirthDate).HasColumnName("PersonGeburtsdatum");
        builder.Property(m => m.AdditionalCompany).HasColumnName("PersonFirmazusatz");
        builder.Property(m => m.Street).HasColumnName("PersonStrasse");
        builder.Property(m => m.PostOffice).HasColumnName("PersonPostfach");
        builder.Property(m => m.PostCode).HasColumnName("PersonPlz");
        builder.Property(m => m.City).HasColumnName("PersonOrt");
        builder.Property(m => m.Country).HasColumnName("PersonLand");
        builder.Property(m => m.Phone).HasColumnName("PersonTelefondirekt");
        builder.Property(m => m.PhoneDial).HasColumnName("PersonTelefondirektDial");
        builder.Property(m => m.Phone2).HasColumnName("PersonTelefon");
        builder.Property(m => m.Mobile).HasColumnName("PersonMobile");
        builder.Property(m => m.Fax).HasColumnName("PersonFax");
        builder.Property(m => m.Url).HasColumnName("PersonUrl");
        builder.Property(m => m.Branch).HasColumnName("PersonBranche");
        builder.Property(m => m.CompanyEmail).HasColumnName("PersonEmailfirma");
        builder.Property(m => m.NewsLetter).HasColumnName("PersonNewsletter");
        builder.Property(m => m.OriginalCurrency).HasColumnName("OrgVerCurrency");
        builder.Property(m => m.Customvalue1).HasColumnName("Customvalue1");
        builder.Property(m => m.Customvalue2).HasColumnName("Customvalue2");
        builder.Property(m => m.Customvalue3).HasColumnName("Customvalue3");
        builder.Property(m => m.Customvalue4).HasColumnName("Customvalue4");
        // OccupancyId and MasterTicketId are mapped as plain scalar columns; no relationship or
        // foreign key is configured for them here, so EF Core will not load related entities
        // through them.
        builder.Property(m => m.OccupancyId).HasColumnName("belegungID");
        builder.Property(m => m.MasterTicketId).HasColumnName("MasterTicketID");
        builder.Property(m => m.PriceOverwritten).HasColumnName("PriceOverwritten");
        builder.Property(m => m.OverheadAmount).HasColumnName("OverheadAmount");
        builder.Property(m => m.OverheadVatAmount).HasColumnName("OverheadVATAmount");
        builder.Property(m => m.OverheadCalculationStatus).HasColumnName("OverheadCalculationStatus");
        builder.Property(m => m.RepaidPointOfSaleBillingId).HasColumnName("RepaidPosAbrechnungId");
        builder.Property(m => m.CancelTicketInsuranceExportId).HasColumnName("CancelTicketInsuranceExportID");
        // The twenty-four Option columns follow one pattern, each OptionN property to the column
        // of the same name; adding a twenty-fifth needs both a property and a line here.
        builder.Property(m => m.Option1).HasColumnName("Option1");
        builder.Property(m => m.Option2).HasColumnName("Option2");
        builder.Property(m => m.Option3).HasColumnName("Option3");
        builder.Property(m => m.Option4).HasColumnName("Option4");
        builder.Property(m => m.Option5).HasColumnName("Option5");
        builder.Property(m => m.Option6).HasColumnName("Option6");
        builder.Property(m => m.Option7).HasColumnName("Option7");
        builder.Property(m => m.Option8).HasColumnName("Option8");
        builder.Property(m => m.Option9).HasColumnName("Option9");
        builder.Property(m => m.Option10).HasColumnName("Option10");
        builder.Property(m => m.Option11).HasColumnName("Option11");
        builder.Property(m => m.Option12).HasColumnName("Option12");
        builder.Property(m => m.Option13).HasColumnName("Option13");
        builder.Property(m => m.Option14).HasColumnName("Option14");
        builder.Property(m => m.Option15).HasColumnName("Option15");
        builder.Property(m => m.Option16).HasColumnName("Option16");
        builder.Property(m => m.Option17).HasColumnName("Option17");
        builder.Property(m => m.Option18).HasColumnName("Option18");
        builder.Property(m => m.Option19).HasColumnName("Option19");
        builder.Property(m => m.Option20).HasColumnName("Option20");
        builder.Property(m => m.Option21).HasColumnName("Option21");
        builder.Property(m => m.Option22).HasColumnName("Option22");
        builder.Property(m => m.Option23).HasColumnName("Option23");
        builder.Property(m => m.Option24).HasColumnName("Option24");
        // CancelledDate maps to Stornierungsdatum while the organizer-side cancellation fields
        // further down have their own columns, so the two cancellation records are stored
        // separately.
        builder.Property(m => m.CancelledDate).HasColumnName("Stornierungsdatum");
        builder.Property(m => m.CancelledByUser).HasColumnName("CancelledByUser");
        builder.Property(m => m.CancelledPos).HasColumnName("CancelledThruPos");
        // BookedDate is read from the column named timestamp; the name is quoted as a plain
        // string, so EF Core treats it like any other column.
        builder.Property(m => m.BookedDate).HasColumnName("timestamp");
        builder.Property(m => m.TicketVATPercentage).HasColumnName("TicketVATPercentage");
        builder.Property(m => m.PosCharge).HasColumnName("PosCharge");
        builder.Property(m => m.PosChargeVat).HasColumnName("PosChargeVAT");
        builder.Property(m => m.TimeOfEntryFrom).HasColumnName("TimeOfEntryFrom");
        builder.Property(m => m.TimeOfEntryTo).HasColumnName("TimeOfEntryTo");
        builder.Property(m => m.DbCode).HasColumnName("DBCode");
        builder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
        builder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
        builder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
        builder.Property(m => m.CancelledByOrganizer).HasColumnName("CancelledByOrganizer");
        builder.Property(m => m.OrganizerCancelledDate).HasColumnName("OrganizerCancelledDate");
        builder.Property(m => m.OrganizerCancelledUserId).HasColumnName("OrganizerCancelledUserId");
        builder.Property(m => m.OrganizerCancelledStationId).HasColumnName("OrganizerCancelledStationId");
        builder.Property(m => m.ExperienceBankTicketId).HasColumnName("ExperienceBankTicketId");

        // Sets the table name; because the builder accumulates settings, placing this call last
        // has the same effect as placing it first.
        builder.ToTable("tblTicket_deleted");
    }
}
