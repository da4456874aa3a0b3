/*
 * Maps the DeletedOrder entity onto the table tblBestellung_deleted for EF Core. Most column names
 * differ from the property names, so nearly every property is bound to its column explicitly, and
 * the model would not match the table by naming conventions alone. Map changes the given
 * EntityTypeBuilder in place and returns nothing. InvoiceNr is the only property whose save
 * behaviour is configured.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// Implements IEntityMappingConfiguration for DeletedOrder, so the mapping lives outside the
    /// entity class and the context and is applied through the interface's Map method.
    /// </summary>
    public class DeletedOrderConfiguration : IEntityMappingConfiguration<DeletedOrder>
    {
        /// <summary>
        /// Sets the key, the column name of each listed property and the table name on the builder;
        /// any mapped DeletedOrder property left out here keeps the column name EF Core derives by
        /// convention.
        /// </summary>
        public void Map(EntityTypeBuilder<DeletedOrder> builder)
        {
            // Id is the primary key, so EF Core tracks rows by it and does not allow it to change
            // once the entity is saved.
            builder.HasKey(m => m.Id);
            // The key column is spelled "ID"; without this line EF Core would look for a column
            // named "Id".
            builder.Property(m => m.Id).HasColumnName("ID");
            builder.Property(m => m.UserId).HasColumnName("benutzerID");
            builder.Property(m => m.IsCompleted).HasColumnName("BestellungVollstaendig");
            builder.Property(m => m.IsCancelled).HasColumnName("storniert");
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterId");
            // Total is stored in "totalpreis" and VatOfAllTickets in "VAT", so queries and raw SQL
            // against this table must use these column names, not the property names.
            builder.Property(m => m.Total).HasColumnName("totalpreis");
            builder.Property(m => m.VatOfAllTickets).HasColumnName("VAT");
            builder.Property(m => m.TotalPosCharge).HasColumnName("TotalPosCharge");
            builder.Property(m => m.TotalPosChargeVat).HasColumnName("TotalPosChargeVAT");
            builder.Property(m => m.TotalInsuranceAmount).HasColumnName("TotalInsuranceAmount");
            builder.Property(m => m.Currency).HasColumnName("Currency");
            builder.Property(m => m.ReferenceNumber).HasColumnName("refnummer");
            builder.Property(m => m.ClimatePartnerHandlingCost).HasColumnName("ClimatePartnerHandlingCost");
            // The property and column names do not line up here: ClimatePartnerAmountWithoutVat is
            // stored in "TotalClimatePartnerCosts".
            builder.Property(m => m.ClimatePartnerAmountWithoutVat).HasColumnName("TotalClimatePartnerCosts");
            builder.Property(m => m.ClimatePartnerVat).HasColumnName("ClimatePartnerVAT");
            builder.Property(m => m.ClimatePartnerCertificateUrl).HasColumnName("CertificateLinkClimatePartner");
            builder.Property(m => m.ClimatePartnerOrderId).HasColumnName("ClimatePartnerOrderID");
            builder.Property(m => m.ClimatePartnerReturnCode).HasColumnName("ClimatePartnerReturnCode");
            builder.Property(m => m.PrirerixClimatePartnerCosts).HasColumnName("PrirerixClimatePartnerCosts");
            builder.Property(m => m.DeliveryMethodId).HasColumnName("DeliveryMethodID");
            // PaymentMethodId is read from and written to "Zahlungsart", a column whose name does
            // not end in an Id suffix like the other identifiers.
            builder.Property(m => m.PaymentMethodId).HasColumnName("Zahlungsart");
            // ValueGeneratedOnAddOrUpdate makes EF Core treat "Rechnungsnummer" as set by the
            // database and read it back after inserts and updates. With the after-save behaviour
            // set to Ignore, a value assigned to InvoiceNr on an entity that is already saved is
            // left out of UPDATE statements and is not persisted.
            builder.Property(m => m.InvoiceNr).HasColumnName("Rechnungsnummer").ValueGeneratedOnAddOrUpdate().Metadata.SetAfterSaveBehavior(PropertySaveBehavior.Ignore);
            builder.Property(m => m.DeliverPaymentFee).HasColumnName("RechnungsPauschale");
            builder.Property(m => m.DeliverPaymentFeeVat).HasColumnName("RechnungspauschaleVAT");
            builder.Property(m => m.AdditionalText1).HasColumnName("AdditionalText1");
            builder.Property(m => m.AdditionalText2).HasColumnName("AdditionalText2");
            builder.Property(m => m.AdditionalText3).HasColumnName("AdditionalText3");
            builder.Property(m => m.AdditionalText4).HasColumnName("AdditionalText4");
            builder.Property(m => m.AdditionalText5).HasColumnName("AdditionalText5");
            builder.Property(m => m.PointOfSaleId).HasColumnName("PosID");
            // DateCreated maps to "Datumzeit", while DateModified on the next line keeps a column
            // of the same name.
            builder.Property(m => m.DateCreated).HasColumnName("Datumzeit");
            builder.Property(m => m.DateModified).HasColumnName("DateModified");
            builder.Property(m => m.OrderStatus).HasColumnName("BestellungStatus");
            builder.Property(m => m.Abbreviation).HasColumnName("PosKuerzel");
            builder.Property(m => m.CancelledDate).HasColumnName("Stornierungsdatum");
            builder.Property(m => m.AgreedOrganizerNewsletter).HasColumnName("AgreedOrganizerNewsletter");
            builder.Property(m => m.SuppressEmail).HasColumnName("SuppressEmail");
            builder.Property(m => m.UserAgent).HasColumnName("UserAgent");
            builder.Property(m => m.Domain).HasColumnName("Domain");
            builder.Property(m => m.IpAddress).HasColumnName("BenutzerIP");
            builder.Property(m => m.AffiliatePartnerId).HasColumnName("AffiliatePartnerID");
            builder.Property(m => m.UserSession).HasColumnName("Benutzersession");
            builder.Property(m => m.PingenDocumentId).HasColumnName("PingenDocumentID");
            builder.Property(m => m.PingenDocumentCreatedOn).HasColumnName("PingenDocumentCreatedOn");
            builder.Property(m => m.PingenResponseJson).HasColumnName("PingenResponseJSON");
            builder.Property(m => m.TotalCo2Emissions).HasColumnName("TotalCo2Emission");
            builder.Property(m => m.Remark).HasColumnName("BestellungRemark");
            builder.Property(m => m.RemainderCount).HasColumnName("RemainderCount");
            builder.Property(m => m.PointOfSaleBillingId).HasColumnName("PosAbrechnungId");
            builder.Property(m => m.TicketInsuranceExportId).HasColumnName("TicketInsuranceExportID");
            builder.Property(m => m.IsPaid).HasColumnName("IsPaid");
            // PromotionCode is stored in "PromoCodesToApply" and PromotionCodeId in
            // "PromotionCodeDetailID", so the names of the columns and properties differ for both.
            builder.Property(m => m.PromotionCode).HasColumnName("PromoCodesToApply");
            builder.Property(m => m.PromotionCodeId).HasColumnName("PromotionCodeDetailID");
            builder.Property(m => m.DiscountOrderPromotion).HasColumnName("DiscountOrderPromotion");
            builder.Property(m => m.CheckoutToken).HasColumnName("CheckoutToken");
            builder.Property(m => m.CheckoutSuccessRedirectUrl).HasColumnName("CheckoutSuccessRedirectUrl");
            builder.Property(m => m.CheckoutErrorRedirectUrl).HasColumnName("CheckoutErrorRedirectUrl");
            builder.Property(m => m.CheckoutCancelRedirectUrl).HasColumnName("CheckoutCancelRedirectUrl");
            builder.Property(m => m.BillingGroupId).HasColumnName("RechnungsGruppeID");
            builder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            builder.Property(m => m.HubSpotDealId).HasColumnName("HubSpotDealId");
            builder.Property(m => m.PaidMoney).HasColumnName("PaidMoney");
            builder.Property(m => m.VoucherDetailId).HasColumnName("VoucherDetailId");
            builder.Property(m => m.VoucherAmount).HasColumnName("VoucherAmount");
            builder.Property(m => m.ExperienceBankBookingId).HasColumnName("ExperienceBankBookingId");
            builder.Property(m => m.ExperienceBankMarketplaceId).HasColumnName("ExperienceBankMarketplaceId");
            builder.Property(m => m.ExperienceBankMarketplaceBookingId).HasColumnName("ExperienceBankMarketplaceBookingId");
            // Binds the entity to "tblBestellung_deleted" instead of a table name derived from the
            // context or the entity; this is the table that all of the column names above refer
            // to.
            builder.ToTable("tblBestellung_deleted");
        }
    }
}
