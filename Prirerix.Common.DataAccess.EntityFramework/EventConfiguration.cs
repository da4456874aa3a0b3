/*
 * Maps the Event model onto the tblEvent table by setting up the EF Core EntityTypeBuilder it is
 * given. Map sets the key and gives each property an explicit column name. It marks a few columns
 * as required, then declares the relationships. Some of those relationships use foreign-key
 * properties mapped earlier in the same method (OrganizerId, CountryId, ZoneMapId, LocationId),
 * and the others use EventId on the dependent entities. The calls only record metadata on the
 * builder, so Map must run while the EF model is being built for the column names and links to
 * take effect.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// Represents the mapping configuration between the domain model (Event) and the database table (tblEvent) 
    /// using the EntityFramework Fluent API.
    /// </summary>
    internal class EventConfiguration : IEntityMappingConfiguration<Event>
    {
        /// <summary>
        /// Configures the properties, keys, and relationships of the Event entity for EF Core.
        /// </summary>
        /// <param name="modelBuilder">The builder used to configure the entity type at runtime.</param>
        public void Map(EntityTypeBuilder<Event> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Identifier and Tenancy Mapping
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // Only a column name is set here, and no relationship in Map uses DefaultLanguageId as
            // a foreign key, so EF treats it as a plain value.
            modelBuilder.Property(m => m.DefaultLanguageId).HasColumnName("DefaultLanguage");
            // OrganizerId is the foreign key named in the Organizer relationship further down, so
            // this column is where that link is stored, and renaming it moves the relationship's
            // column too.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("VeranstalterID");

            // Audit Columns mapping
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            // The audit columns are mapped only, and nothing in Map fills them, so they hold
            // whatever values the caller sets before saving.
            modelBuilder.Property(m => m.DateModified).HasColumnName("DateModified");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");

            // Temporal Columns
            modelBuilder.Property(m => m.OpenDoor).HasColumnName("EventDoorOpenDatum");
            // IsRequired marks Start as mandatory, so a schema generated from this model makes
            // EventDatum non-nullable; OpenDoor above carries no such marking.
            modelBuilder.Property(m => m.Start).HasColumnName("EventDatum").IsRequired();
            modelBuilder.Property(m => m.End).HasColumnName("EventDatumEnde").IsRequired();

            // Configuration & Settings Columns
            modelBuilder.Property(m => m.MaxTickets).HasColumnName("MaxTickets");
            modelBuilder.Property(m => m.Status).HasColumnName("Status").IsRequired();
            modelBuilder.Property(m => m.MaxTicketsProOrder).HasColumnName("maxTicketsProBestellung");
            // CountryId is marked required and is the foreign key of the Country relationship
            // below, so EF Core treats that relationship as required and every event row must
            // reference a country.
            modelBuilder.Property(m => m.CountryId).HasColumnName("Country").IsRequired();
            modelBuilder.Property(m => m.EventGenreValue).HasColumnName("EventGenre").IsRequired();
            modelBuilder.Property(m => m.GoogleCoordinates).HasColumnName("GoogleKoordinaten");
            // The column string is cased differently from the property (HideOnEventlist), so keep
            // it exactly as written if the property is renamed; the same applies to several
            // columns further down.
            modelBuilder.Property(m => m.HideOnEventList).HasColumnName("HideOnEventlist").IsRequired();
            modelBuilder.Property(m => m.HideEventInfoOnSoldOut).HasColumnName("HideEventInfoOnSoldOut");
            // ZoneMapId has no IsRequired, so the ZoneMap relationship below follows the
            // property's own nullability, and if its type allows null an event may have no zone
            // map.
            modelBuilder.Property(m => m.ZoneMapId).HasColumnName("ZoneMapID");
            modelBuilder.Property(m => m.PostSaleCloseStatus).HasColumnName("PostSaleCloseStatus");
            // MasterEventId is mapped as a plain column, and no relationship in Map uses it as a
            // foreign key.
            modelBuilder.Property(m => m.MasterEventId).HasColumnName("MasterEventId");

            // Analytics and Tracking Columns
            modelBuilder.Property(m => m.GoogleAnalyticsTracker).HasColumnName("GoogleAnalyticsTracker");
            modelBuilder.Property(m => m.GoogleAnalytics4Tracker).HasColumnName("GoogleAnalytics4Tracker");
            modelBuilder.Property(m => m.OrganizerGoogleAnalyticsDomain).HasColumnName("OrganizerGADomain");

            // Tenant, Location, and Integrations
            modelBuilder.Property(m => m.TenantId).HasColumnName("TenantId");
            // LocationId is the foreign key of the Location relationship below, and like ZoneMapId
            // it is not marked required.
            modelBuilder.Property(m => m.LocationId).HasColumnName("LocationId");
            modelBuilder.Property(m => m.FacebookPixelId).HasColumnName("FacebookPixelId");
            modelBuilder.Property(m => m.FacebookPixelAccessToken).HasColumnName("FacebookPixelAccessToken");

            // Financials and Pricing
            modelBuilder.Property(m => m.NoVatOnCommission).HasColumnName("NoVatOnCommission");
            modelBuilder.Property(m => m.ShippingFee).HasColumnName("Versandkosten");

            // Communications and Notifications
            modelBuilder.Property(m => m.SendNotificationByEmail).HasColumnName("Verkaufsmitteilung");
            modelBuilder.Property(m => m.NotificationEmail).HasColumnName("BestaetigungsMail");
            modelBuilder.Property(m => m.PaymentNotificationEmail).HasColumnName("PaymentNotificationEmail");
            modelBuilder.Property(m => m.VATNumber).HasColumnName("VAT_Number");
            modelBuilder.Property(m => m.SendWarning).HasColumnName("SendWarning");
            modelBuilder.Property(m => m.SalesWarningLevel).HasColumnName("SalesWarninglevel");
            modelBuilder.Property(m => m.SalesWarningEmail).HasColumnName("SalesWarningEmail");
            modelBuilder.Property(m => m.WarningSendDate).HasColumnName("WarningSendDate");
            modelBuilder.Property(m => m.ShowLinkToGoogleMap).HasColumnName("Showmap");
            modelBuilder.Property(m => m.Latitude).HasColumnName("Latitude");
            modelBuilder.Property(m => m.Longitude).HasColumnName("Longitude");
            // SalesRegionId is only given a column name, and no relationship in Map is built on
            // it.
            modelBuilder.Property(m => m.SalesRegionId).HasColumnName("SalesRegionID");
            modelBuilder.Property(m => m.Stay22Active).HasColumnName("Stay22Active");
            modelBuilder.Property(m => m.IsBankInternalEvent).HasColumnName("IsBankInternalEvent");

            // Index & Calculation Caches
            modelBuilder.Property(m => m.FlagEventSearchIndexUpToDate).HasColumnName("FlagEventSearchIndexUpToDate");
            modelBuilder.Property(m => m.DateEventSearchIndexLastUpdate).HasColumnName("DateEventSearchIndexLastUpdate");
            modelBuilder.Property(m => m.EventCalculationType).HasColumnName("EventCalculationType");
            modelBuilder.Property(m => m.EventCalculationDay).HasColumnName("EventCalculationDay");
            modelBuilder.Property(m => m.EventCalculationVatPercent).HasColumnName("EventcalculationVatPercent");
            modelBuilder.Property(m => m.ChannelCommissionCurrency).HasColumnName("KanalKommissionCurrency");
            modelBuilder.Property(m => m.ChannelPrirerixCommissionPercent).HasColumnName("KanalPrirerixKommissionPercent");

            // System and Operational Flags
            modelBuilder.Property(m => m.ExternalEventCode).HasColumnName("ExternalEventCode");
            modelBuilder.Property(m => m.ForceEmptySeats).HasColumnName("ForceEmptySeats");
            modelBuilder.Property(m => m.EventNumber).HasColumnName("EventNumber");
            modelBuilder.Property(m => m.Remarks).HasColumnName("Remarks");
            modelBuilder.Property(m => m.PreSaleStart).HasColumnName("PreSaleStart");
            modelBuilder.Property(m => m.PreSaleEnd).HasColumnName("PreSaleEnd");
            modelBuilder.Property(m => m.CancelledDate).HasColumnName("CancelledDate");
            modelBuilder.Property(m => m.CancelledReason).HasColumnName("CancelledReason");
            modelBuilder.Property(m => m.InternalProjectNumber).HasColumnName("InternalProjectNumber");
            modelBuilder.Property(m => m.NoPostDelivery).HasColumnName("NoPostDelivery");
            modelBuilder.Property(m => m.IsGuidleActivated).HasColumnName("IsGuidleActivated");
            modelBuilder.Property(m => m.SendOrderConfirmationCc).HasColumnName("SendOrderConfirmationCc ");
            modelBuilder.Property(m => m.OrderConfirmationCcEmail).HasColumnName("OrderConfirmationCcEmail");
            modelBuilder.Property(m => m.DateFormat).HasColumnName("DateFormat");
            modelBuilder.Property(m => m.TimeFormat).HasColumnName("TimeFormat");
            modelBuilder.Property(m => m.ShowInScanapp).HasColumnName("ShowInScanapp");
            // No value converter is set here, so AdditionalFields is stored using EF's default
            // mapping for its property type.
            modelBuilder.Property(m => m.AdditionalFields).HasColumnName("AdditionalFields");

            // Foreign Keys and Navigation Properties

            modelBuilder.HasOne(e => e.Organizer)
                .WithMany(o => o.Events)
                .HasForeignKey(e => e.OrganizerId);

            // WithMany() without an argument declares that Country has no collection of events, so
            // this link can only be navigated from Event to Country.
            modelBuilder.HasOne(ei => ei.Country)
                .WithMany()
                .HasForeignKey(e => e.CountryId);

            // The foreign key here is EventId on the join entity, so EF links each
            // EventPaymentMethods row to an event through its EventId value.
            modelBuilder.HasMany(e => e.EventPaymentMethods)
                .WithOne(epm => epm.Event)
                .HasForeignKey(epm => epm.EventId);

            // Each HasMany below puts an EventId foreign key on the dependent rows, and where
            // WithOne names a navigation, EF also fills that back reference when the rows are
            // loaded with the event.
            modelBuilder.HasMany(e => e.TicketTypes)
                .WithOne(tt => tt.Event)
                .HasForeignKey(tt => tt.EventId);

            modelBuilder.HasMany(e => e.Promotions)
                .WithOne(tt => tt.Event)
                .HasForeignKey(p => p.EventId);

            // ZoneMap and Location both expose an Events collection, so these links can be
            // navigated from either end.
            modelBuilder.HasOne(e => e.ZoneMap)
                .WithMany(zm => zm.Events)
                .HasForeignKey(e => e.ZoneMapId);

            modelBuilder.HasOne(e => e.Location)
                .WithMany(l => l.Events)
                .HasForeignKey(e => e.LocationId);

            modelBuilder.HasMany(e => e.LoginUserRights)
                .WithOne(lur => lur.Event)
                .HasForeignKey(lur => lur.EventId);

            // WithOne() with no argument means seat occupancy rows carry an EventId but no
            // navigation back to Event; ZoneEvents and MailListExportHistory below are set up the
            // same way.
            modelBuilder.HasMany(e => e.SeatOccupancies)
                .WithOne()
                .HasForeignKey(so => so.EventId);

            modelBuilder.HasMany(e => e.ZoneEvents)
                .WithOne()
                .HasForeignKey(ze => ze.EventId);

            modelBuilder.HasMany(e => e.CommunicationLogs)
                .WithOne(cl => cl.Event)
                .HasForeignKey(cl => cl.EventId);

            modelBuilder.HasMany(e => e.MailListExportHistory)
                .WithOne()
                .HasForeignKey(mleh => mleh.EventId);

            modelBuilder.HasMany(e => e.OrganizerEventCalculates)
                .WithOne(e => e.Event)
                .HasForeignKey(oec => oec.EventId);

            modelBuilder.HasMany(e => e.EventGroupEvents)
                .WithOne(ege => ege.Event)
                .HasForeignKey(ege => ege.EventId);

            modelBuilder.HasMany(e => e.TimeSlotAvailabilityOverrides)
                .WithOne(tsao => tsao.Event)
                .HasForeignKey(tsao => tsao.EventId);

            // In a one-to-one link EF cannot infer which side holds the key, so
            // HasForeignKey<WebhookEventAction> names the action as the dependent whose EventId
            // points to the event, and tblEvent gets no column for it.
            modelBuilder.HasOne(e => e.Action)
                .WithOne(a => a.Event)
                .HasForeignKey<WebhookEventAction>(a => a.EventId);

            // Maps to the standard 'tblEvent' table in SQL Server
            modelBuilder.ToTable("tblEvent");
        }
    }
}
