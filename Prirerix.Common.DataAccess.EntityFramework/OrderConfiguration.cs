/*
 * Maps the Order entity onto the tblBestellung table for Entity Framework Core. A single Map
 * method receives the entity builder and sets Id as the key. It then binds Order properties to
 * explicitly named columns and declares the foreign-key relationships to organizer, point of sale,
 * payment method, user, affiliate partner, billing and promotion code entities. Nothing is stored
 * between calls; all configuration goes into the builder passed in.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Linq.Expressions;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// Map is the only member and holds no state, so one instance can be reused for any number of
    /// model builds.
    /// </summary>
    public class OrderConfiguration : IEntityMappingConfiguration<Order>
    {
        public void Map(EntityTypeBuilder<Order> builder)
        {
            // Id is the primary key, so a context tracks at most one Order per Id value; it is
            // stored in column ID.
            builder.HasKey(m => m.Id);
            builder.Property(m => m.Id).HasColumnName("ID");

            // Column names here and below are fixed strings that EF uses as written. Renaming a
            // property does not move its column, and changing a string makes EF read and write a
            // different column. UserId also serves as the foreign key for OrganizerUser below.
            builder.Property(m => m.UserId).HasColumnName("benutzerID");
            builder.Property(m => m.IsCompleted).HasColumnName("BestellungVollstaendig");
            builder.Property(m => m.IsCancelled).HasColumnName("storniert");
            // OrganizerId is the foreign key used by the Organizer relationship below.
            builder.Property(m => m.OrganizerId).HasColumnName("VeranstalterId");
            builder.Property(m => m.Total).HasColumnName("totalpreis");
            // Property and column names differ here: VatOfAllTickets is stored in VAT.
            builder.Property(m => m.VatOfAllTickets).HasColumnName("VAT");
            builder.Property(m => m.TotalPosCharge).HasColumnName("TotalPosCharge");
            builder.Property(m => m.TotalPosChargeVat).HasColumnName("TotalPosChargeVAT");
            builder.Property(m => m.TotalInsuranceAmount).HasColumnName("TotalInsuranceAmount");
            builder.Property(m => m.Currency).HasColumnName("Currency");
            builder.Property(m => m.ReferenceNumber).HasColumnName("refnummer");
            builder.Property(m => m.ClimatePartnerHandlingCost).HasColumnName("ClimatePartnerHandlingCost");
            // The amount without VAT lives in TotalClimatePartnerCosts, not in a column named
            // after the property.
            builder.Property(m => m.ClimatePartnerAmountWithoutVat).HasColumnName("TotalClimatePartnerCosts");
            builder.Property(m => m.ClimatePartnerVat).HasColumnName("ClimatePartnerVAT");
            builder.Property(m => m.ClimatePartnerCertificateUrl).HasColumnName("CertificateLinkClimatePartner");
            builder.Property(m => m.ClimatePartnerOrderId).HasColumnName("ClimatePartnerOrderID");
            builder.Property(m => m.ClimatePartnerReturnCode).HasColumnName("ClimatePartnerReturnCode");
            builder.Property(m => m.PrirerixClimatePartnerCosts).HasColumnName("PrirerixClimatePartnerCosts");
            builder.Property(m => m.DeliveryMethodId).HasColumnName("DeliveryMethodID");
            builder.Property(m => m.PaymentMethodId).HasColumnName("Zahlungsart");
            // ValueGeneratedOnAddOrUpdate makes EF read Rechnungsnummer back after every insert
            // and update, so InvoiceNr reflects the stored value. The Ignore after-save behavior
            // leaves any value assigned to InvoiceNr on an already-saved Order out of UPDATE
            // statements, so updates through EF never change it.
            builder.Property(m => m.InvoiceNr).HasColumnName("Rechnungsnummer").ValueGeneratedOnAddOrUpdate()
                .Metadata.SetAfterSaveBehavior(PropertySaveBehavior.Ignore);
            builder.Property(m => m.DeliverPaymentFee).HasColumnName("RechnungsPauschale");
            builder.Property(m => m.DeliverPaymentFeeVat).HasColumnName("RechnungspauschaleVAT");
            builder.Property(m => m.AdditionalText1).HasColumnName("AdditionalText1");
            builder.Property(m => m.AdditionalText2).HasColumnName("AdditionalText2");
            builder.Property(m => m.AdditionalText3).HasColumnName("AdditionalText3");
            builder.Property(m => m.AdditionalText4).HasColumnName("AdditionalText4");
            builder.Property(m => m.AdditionalText5).HasColumnName("AdditionalText5");
            builder.Property(m => m.PointOfSaleId).HasColumnName("PosID");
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
            // PromotionCode is a plain column; the PromotionCodeModel relationship below goes
            // through PromotionCodeId, not through this value.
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
            builder.Property(m => m.ExperienceBankBookingId).HasColumnName("ExperienceBankBookingId");
            builder.Property(m => m.ExperienceBankMarketplaceId).HasColumnName("ExperienceBankMarketplaceId");
            builder.Property(m => m.ExperienceBankMarketplaceBookingId).HasColumnName("ExperienceBankMarketplaceBookingId");
            builder.Property(m => m.PaidMoney).HasColumnName("PaidMoney");
            builder.Property(m => m.VoucherDetailId).HasColumnName("VoucherDetailId");
            builder.Property(m => m.VoucherAmount).HasColumnName("VoucherAmount");
            builder.Property(m => m.InsuranceReferenceNumber).HasColumnName("InsuranceReferenceNumber");
            builder.Property(m => m.UpdateInsurance).HasColumnName("UpdateInsurance");
            builder.Property(m => m.Tags).HasColumnName("Tags");

            // Navigation properties
            builder.HasOne(m => m.Organizer)
                    .WithMany(o => o.Orders)
                    .HasForeignKey(m => m.OrganizerId);

            builder.HasOne(m => m.PointOfSale)
                    .WithMany()
                    .HasForeignKey(o => o.PointOfSaleId);

            builder.HasOne(m => m.PointOfSale)
                    .WithMany(p => p.Orders)
                    .HasForeignKey(ei => ei.PointOfSaleId);

            // WithMany() without an argument gives PaymentMethod no collection of orders, so
            // orders for a payment method are found only by querying Order. AffiliatePartner,
            // PointOfSaleBilling and PromotionCodeModel are set up the same way.
            builder.HasOne(m => m.PaymentMethod)
                    .WithMany()
                    .HasForeignKey(o => o.PaymentMethodId);

            // The user link uses UserId (column benutzerID), and its inverse OrdersOfUser holds
            // every order whose UserId equals that entity's key.
            builder.HasOne(m => m.OrganizerUser)
                    .WithMany(o => o.OrdersOfUser)
                    .HasForeignKey(m => m.UserId);

            // EF treats this link as required or optional depending on whether AffiliatePartnerId
            // is nullable on Order.
            builder.HasOne(m => m.AffiliatePartner)
                    .WithMany()
                    .HasForeignKey(m => m.AffiliatePartnerId);

            builder.HasOne(m => m.PointOfSaleBilling)
                    .WithMany()
                    .HasForeignKey(o => o.PointOfSaleBillingId);

            builder.HasOne(m => m.PromotionCodeModel)
                    .WithMany()
                    .HasForeignKey(o => o.PromotionCodeId);

            // All column names above are resolved against tblBestellung.
            builder.ToTable("tblBestellung");
        }
    }
}
