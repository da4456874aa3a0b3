/*
 * Maps the Organizer entity onto an existing table for EF Core. Map receives the entity type
 * builder, declares Id as the key, binds each listed property to an explicitly named column,
 * declares the relationships to Address and to the collections that reference an organizer, and
 * finally names the table. Property names and column names differ in several places, so the
 * strings here, not the property names, decide which columns EF reads and writes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerConfiguration : IEntityMappingConfiguration<Organizer>
    {
        public void Map(EntityTypeBuilder<Organizer> modelBuilder)
        {
            // Id is the primary key. The dependent relationships below reference it through their
            // foreign keys, so changing the key changes every one of those joins.
            modelBuilder.HasKey(m => m.Id);

            // Each HasColumnName string must match the database column exactly. EF builds its SQL
            // from these strings, so renaming a column on one side without the other makes queries
            // fail at runtime.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // The column name differs from the property name here. LINQ queries use Username,
            // while raw SQL must use the column name given.
            modelBuilder.Property(m => m.Username).HasColumnName("Benutzername");
            modelBuilder.Property(m => m.PasswordHash).HasColumnName("PasswordHash");
            modelBuilder.Property(m => m.PrirerixPasswordHash).HasColumnName("PrirerixPasswordHash");
            modelBuilder.Property(m => m.AddressId).HasColumnName("AdresseID");
            modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");
            modelBuilder.Property(m => m.IsGuest).HasColumnName("IsGuest");
            modelBuilder.Property(m => m.BirthDate).HasColumnName("BirthDate");
            modelBuilder.Property(m => m.NoVatOnCommission).HasColumnName("NoVatOnCommission");
            modelBuilder.Property(m => m.TenantId).HasColumnName("TenantId");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            // LogoImageForHeader goes to the column Logo, while LogoImage further down goes to its
            // own LogoImage column. The two properties are stored separately and are not
            // interchangeable.
            modelBuilder.Property(m => m.LogoImageForHeader).HasColumnName("Logo");
            modelBuilder.Property(m => m.ColorPageText).HasColumnName("ColorPageText");
            modelBuilder.Property(m => m.ColorPageTextSecondary).HasColumnName("ColorPageTextSecondary");
            modelBuilder.Property(m => m.ColorPageBackground).HasColumnName("ColorPageBackground");
            modelBuilder.Property(m => m.ColorHighlightText).HasColumnName("ColorHighlightText");
            modelBuilder.Property(m => m.ColorHighlightBackground).HasColumnName("ColorHighlightBackground");
            modelBuilder.Property(m => m.ColorButtonText).HasColumnName("ColorButtonText");
            modelBuilder.Property(m => m.ColorButtonBackground).HasColumnName("ColorButtonBackground");
            modelBuilder.Property(m => m.ColorInputText).HasColumnName("ColorInputText");
            modelBuilder.Property(m => m.ColorInputBackground).HasColumnName("ColorInputBackground");
            modelBuilder.Property(m => m.IsEventOrganizer).HasColumnName("IsEventOrganizer");
            modelBuilder.Property(m => m.OrganizerDisplayName).HasColumnName("OrganizerDisplayName");
            modelBuilder.Property(m => m.UrlWebsite).HasColumnName("UrlWebsite");
            modelBuilder.Property(m => m.UrlFacebook).HasColumnName("UrlFacebook");
            modelBuilder.Property(m => m.UrlTwitter).HasColumnName("UrlTwitter");
            modelBuilder.Property(m => m.UrlInstagram).HasColumnName("UrlInstagram");
            modelBuilder.Property(m => m.UrlXing).HasColumnName("UrlXing");
            modelBuilder.Property(m => m.UrlLinkedIn).HasColumnName("UrlLinkedIn");
            modelBuilder.Property(m => m.BannerImage).HasColumnName("BannerImage");
            modelBuilder.Property(m => m.LogoImage).HasColumnName("LogoImage");
            modelBuilder.Property(m => m.RandomCode).HasColumnName("Randomcode");
            modelBuilder.Property(m => m.IsNewsletterDoubleOptInProgress).HasColumnName("IsDoubleOptNewsletterOpen");
            // The payment fields map to columns with different, more generic names: PaymentName to
            // PaymentAddress, PaymentStreet to Street, PaymentCity to City, PaymentPostCode to Zip
            // and PaymentCountryId to Country. The Country column therefore holds the country id.
            modelBuilder.Property(m => m.IbanCode).HasColumnName("IbanNumber");
            modelBuilder.Property(m => m.PaymentName).HasColumnName("PaymentAddress");
            modelBuilder.Property(m => m.PaymentStreet).HasColumnName("Street");
            modelBuilder.Property(m => m.PaymentCity).HasColumnName("City");
            modelBuilder.Property(m => m.PaymentPostCode).HasColumnName("Zip");
            modelBuilder.Property(m => m.PaymentCountryId).HasColumnName("Country");
            modelBuilder.Property(m => m.LifeCycleMailActive).HasColumnName("LifecycleMailActive");
            modelBuilder.Property(m => m.OrganizerType).HasColumnName("OrganizerType");
            // The column string is spelled differently from the property and must be kept as
            // written, because EF uses it verbatim in SQL.
            modelBuilder.Property(m => m.SuppressEmailReminder).HasColumnName("SupressEmailReminder");
            modelBuilder.Property(m => m.PasswordResetTokenExpiresAt).HasColumnName("PasswordResetTokenExpiresAt");
            modelBuilder.Property(m => m.InvoiceCost).HasColumnName("InvoiceCost");
            modelBuilder.Property(m => m.InvoiceCostVAT).HasColumnName("InvoiceCostVAT");
            modelBuilder.Property(m => m.Currency).HasColumnName("InvoiceCostCurrency");
            modelBuilder.Property(m => m.ModifyBuyerAddress).HasColumnName("ModifyBuyerAddress");
            modelBuilder.Property(m => m.PreventChanges).HasColumnName("PreventChanges");
            modelBuilder.Property(m => m.NoCockpitMutation).HasColumnName("NoCockpitMutation");
            modelBuilder.Property(m => m.SummarizePaymentsIfPossible).HasColumnName("SummarizePaymentsIfPossible");
            modelBuilder.Property(m => m.Remarks).HasColumnName("Remarks");
            modelBuilder.Property(m => m.VATNumber).HasColumnName("VATNumber");
            modelBuilder.Property(m => m.DontSendTicketBuyerData).HasColumnName("DontSendTicketBuyerData");
            modelBuilder.Property(m => m.DontShowInsurance).HasColumnName("DontShowInsurance");
            modelBuilder.Property(m => m.HubSpotPortalId).HasColumnName("HubSpotPortalId");
            modelBuilder.Property(m => m.ExperienceBankSupplierId).HasColumnName("ExperienceBankSupplierId");
            modelBuilder.Property(m => m.NoClimatePartner).HasColumnName("NoClimatePartner");
            modelBuilder.Property(m => m.GoogleAnalytics4Tracker).HasColumnName("GoogleAnalytics4Tracker");
            modelBuilder.Property(m => m.FacebookPixelId).HasColumnName("FacebookPixelId");
            modelBuilder.Property(m => m.FacebookPixelAccessToken).HasColumnName("FacebookPixelAccessToken");


            // Organizer is the dependent side here. AddressId holds the key of one Address, and an
            // Address can be referenced by many organizers through its Organizers collection.
            modelBuilder.HasOne(o => o.Address)
                .WithMany(e => e.Organizers)
                .HasForeignKey(e => e.AddressId);

            // Each HasMany block makes Organizer the principal. The listed entity stores the
            // organizer's Id in its own foreign key and points back through the named navigation.
            modelBuilder.HasMany(o => o.OrganizerInfos)
                .WithOne(oi => oi.Organizer)
                .HasForeignKey(oi => oi.OrganizerId);

            modelBuilder.HasMany(o => o.Events)
                .WithOne(e => e.Organizer)
                .HasForeignKey(e => e.OrganizerId);

            modelBuilder.HasMany(o => o.EventGroups)
                .WithOne(eg => eg.Organizer)
                .HasForeignKey(o => o.OrganizerId);

            // Order references Organizer twice, so both relationships are spelled out with paired
            // navigations. Without this pairing EF cannot tell which navigation belongs to which
            // foreign key. Here Orders pairs with Organizer through OrganizerId.
            modelBuilder.HasMany(o => o.Orders)
                .WithOne(o => o.Organizer)
                .HasForeignKey(o => o.OrganizerId);

            // This is the second Order relationship: OrdersOfUser pairs with OrganizerUser through
            // UserId. An order can therefore be linked to an organizer either as its organizer or
            // as its user.
            modelBuilder.HasMany(o => o.OrdersOfUser)
                .WithOne(o => o.OrganizerUser)
                .HasForeignKey(o => o.UserId);

            // Here the organizer plays the Affiliate role, and the foreign key is AffiliateId
            // rather than OrganizerId.
            modelBuilder.HasMany(o => o.AffiliateShops)
                .WithOne(a => a.Affiliate)
                .HasForeignKey(a => a.AffiliateId);

            modelBuilder.HasMany(o => o.LoginUserRights)
                .WithOne(lur => lur.Organizer)
                .HasForeignKey(lur => lur.OrganizerId);

            modelBuilder.HasMany(o => o.Webhooks)
                .WithOne(wh => wh.Organizer)
                .HasForeignKey(wh => wh.OrganizerId);

            modelBuilder.HasMany(o => o.OrganizerApps)
                .WithOne(oa => oa.Organizer)
                .HasForeignKey(oa => oa.OrganizerId);

            // Without ToTable, EF would derive the table name by convention. This call pins the
            // entity to the named table.
            modelBuilder.ToTable("tblVeranstalterInfo");
        }
    }
}
