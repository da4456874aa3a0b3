/*
 * Maps the TicketType entity onto the table tblVeranstalterTicket for Entity Framework Core. Map
 * takes the EntityTypeBuilder that model building passes in and makes fluent calls on it: it sets
 * the primary key, binds each property to a fixed column name, wires up the relationships, and
 * names the table. The class keeps no state of its own. These calls only record model metadata, so
 * their order inside Map does not change the resulting mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	internal class TicketTypeConfiguration : IEntityMappingConfiguration<TicketType>
	{
		public void Map(EntityTypeBuilder<TicketType> modelBuilder)
		{
			// Id is the primary key, and every foreign key below that points at a ticket type
			// targets it, including the self-reference through BookWithTicketTypeId.
			modelBuilder.HasKey(m => m.Id);

			// Each column string must match the existing schema exactly, because EF Core sends
			// these names to the database as given. A property can be renamed in code without
			// touching the table as long as its string stays the same; editing a string instead
			// points the property at another column. Many properties and columns differ in name,
			// for example Price maps to "Preis" and IsActive maps to "Aktiv".
			modelBuilder.Property(m => m.Id).HasColumnName("ID");
			modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
			modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
			modelBuilder.Property(m => m.TicketsTotal).HasColumnName("TicketsTotal");
			modelBuilder.Property(m => m.Price).HasColumnName("Preis");
			modelBuilder.Property(m => m.MaxNumberOfTicketsPerOrder).HasColumnName("MaxTicketsProBestellung");
			modelBuilder.Property(m => m.PresaleStart).HasColumnName("vvkStart");
			modelBuilder.Property(m => m.PresaleEnd).HasColumnName("vvkEnde");
			modelBuilder.Property(m => m.Start).HasColumnName("Start");
			modelBuilder.Property(m => m.End).HasColumnName("Ende");
			modelBuilder.Property(m => m.IsActive).HasColumnName("Aktiv");
			modelBuilder.Property(m => m.IsSoldOut).HasColumnName("Ausverkauft");
			modelBuilder.Property(m => m.BookWithTicketTypeId).HasColumnName("BookWithVeranstalterTicketID");
			modelBuilder.Property(m => m.IsOverheadCalculateActive).HasColumnName("PreisBerechnen");
			// VatTypeId and VatPercentage are stored in two separate columns, "Mehrwertsteuer" and
			// "VATPercentage". Changing one of them does not update the other.
			modelBuilder.Property(m => m.VatTypeId).HasColumnName("Mehrwertsteuer");
			modelBuilder.Property(m => m.VatPercentage).HasColumnName("VATPercentage");
			modelBuilder.Property(m => m.ColorCode).HasColumnName("Frabencode");
			modelBuilder.Property(m => m.SortOrder).HasColumnName("ListPosition");
			modelBuilder.Property(m => m.MaxMemberTickets).HasColumnName("MaxMemberTickets");
			modelBuilder.Property(m => m.NumberOfTicketsToBasket).HasColumnName("NumberofTicketstoBasket");
			modelBuilder.Property(m => m.CompanyRequired).HasColumnName("CompanyRequired");
			modelBuilder.Property(m => m.CompanyMandatory).HasColumnName("CompanyMandatory");
			modelBuilder.Property(m => m.FirstNameRequired).HasColumnName("FirstNameRequired");
			modelBuilder.Property(m => m.FirstNameMandatory).HasColumnName("FirstNameMandatory");
			modelBuilder.Property(m => m.NameRequired).HasColumnName("NameRequired");
			modelBuilder.Property(m => m.NameMandatory).HasColumnName("NameMandatory");
			modelBuilder.Property(m => m.EmailRequired).HasColumnName("EmailRequired");
			modelBuilder.Property(m => m.EmailMandatory).HasColumnName("EmailMandatory");
			modelBuilder.Property(m => m.PaymentTypeInvoiceEnd).HasColumnName("StopRechnung");
			modelBuilder.Property(m => m.PaymentTypeSofortEnd).HasColumnName("StopSofort");
			modelBuilder.Property(m => m.CallcenterEnd).HasColumnName("StopCallcenter");
			modelBuilder.Property(m => m.GenerateNoTicket).HasColumnName("noTicket");
			modelBuilder.Property(m => m.UseWorkflow).HasColumnName("UseWorkflow");
			modelBuilder.Property(m => m.SenderEmail).HasColumnName("SenderEmail");
			modelBuilder.Property(m => m.ReplyTo).HasColumnName("ReplyTo");
			// EmailTemplate and TicketTemplate are ordinary columns. They are distinct from
			// EmailTemplateId and TicketTemplateId, which serve as the foreign keys for the
			// template navigations further down.
			modelBuilder.Property(m => m.EmailTemplate).HasColumnName("EmailTemplate");
			modelBuilder.Property(m => m.FestivalEventIds).HasColumnName("FestivalEventIds");
			modelBuilder.Property(m => m.HidePriceOnTicket).HasColumnName("DontShowpreis");
			modelBuilder.Property(m => m.HideReceipt).HasColumnName("HideReceipt");
			modelBuilder.Property(m => m.TicketByEmail).HasColumnName("TicketbyEmail");
			modelBuilder.Property(m => m.OpenDoor).HasColumnName("Tueroeffnung");
			modelBuilder.Property(m => m.TicketTemplate).HasColumnName("TicketTemplate");
			modelBuilder.Property(m => m.ModifiedDate).HasColumnName("DateModified");
			modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
			modelBuilder.Property(m => m.VatInGivenAmount).HasColumnName("VATInGivenAmount");
			modelBuilder.Property(m => m.PromotionIdToPrint).HasColumnName("PromocodeIDToPrint");
			modelBuilder.Property(m => m.NoConfirmationEmail).HasColumnName("NoConfirmationmail");
			modelBuilder.Property(m => m.BlockAutoMailer).HasColumnName("BlockAutoMailer");
			modelBuilder.Property(m => m.DontShowInsurance).HasColumnName("DontShowInsurance");
			modelBuilder.Property(m => m.ShowImageOnTop).HasColumnName("Imagetop");
			modelBuilder.Property(m => m.ExternalTicketCode).HasColumnName("ExternalTicketCode");
			modelBuilder.Property(m => m.SendSMSOnTicketScan).HasColumnName("SendSMSOnTicketScan");
			modelBuilder.Property(m => m.SMSPhoneNumber).HasColumnName("SMSCommPhoneNr");
			modelBuilder.Property(m => m.HidePassbook).HasColumnName("HidePassbook");
			modelBuilder.Property(m => m.HideDateTime).HasColumnName("hideDateTime");
			modelBuilder.Property(m => m.PhoneRequired).HasColumnName("PhoneRequired");
			modelBuilder.Property(m => m.PhoneMandatory).HasColumnName("PhoneMandatory");
			modelBuilder.Property(m => m.CityRequired).HasColumnName("CityRequired");
			modelBuilder.Property(m => m.CityMandatory).HasColumnName("CityMandatory");
			modelBuilder.Property(m => m.ZipCodeRequired).HasColumnName("ZipCodeRequired");
			modelBuilder.Property(m => m.ZipCodeMandatory).HasColumnName("ZipCodeMandatory");
			modelBuilder.Property(m => m.AddressRequired).HasColumnName("AddressRequired");
			modelBuilder.Property(m => m.AddressMandatory).HasColumnName("AddressMandatory");
			modelBuilder.Property(m => m.BirthDateRequired).HasColumnName("BirthDateRequired");
			modelBuilder.Property(m => m.BirthDateMandatory).HasColumnName("BirthDateMandatory");
			modelBuilder.Property(m => m.SalutationRequired).HasColumnName("SalutationRequired");
			modelBuilder.Property(m => m.SalutationMandatory).HasColumnName("SalutationMandatory");
			modelBuilder.Property(m => m.SendSMSOrder).HasColumnName("SendSMSOrder");
			modelBuilder.Property(m => m.FkmRelevance).HasColumnName("FkmRelevance");
			modelBuilder.Property(m => m.IsTakingDatesAndTimesFromEvent).HasColumnName("IsTakingDatesAndTimesFromEvent");
			modelBuilder.Property(m => m.ManualCheck).HasColumnName("ManualCheck");
			modelBuilder.Property(m => m.ValidationType).HasColumnName("ValidationType");
			modelBuilder.Property(m => m.AdditionalFields).HasColumnName("AdditionalFields");
			modelBuilder.Property(m => m.AllowExitScans).HasColumnName("AllowExitScans");
			modelBuilder.Property(m => m.TicketTemplateId).HasColumnName("TicketTemplateId");
			modelBuilder.Property(m => m.EmailTemplateId).HasColumnName("EmailTemplateId");
			modelBuilder.Property(m => m.SendICS).HasColumnName("SendICS");
			modelBuilder.Property(m => m.NoClimatePartner).HasColumnName("NoClimatePartner");
			modelBuilder.Property(m => m.BuyerCanCancelTickets).HasColumnName("BuyerCanCancelTickets");
			modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");

			// Each ticket type belongs to one event through EventId, and the event lists its
			// ticket types in TicketTypes. By EF Core convention, whether this relationship is
			// required follows from whether EventId is nullable.
			modelBuilder.HasOne(m => m.Event)
				.WithMany(e => e.TicketTypes)
				.HasForeignKey(tt => tt.EventId);

			modelBuilder.HasMany(m => m.Tickets)
				.WithOne(t => t.TicketType)
				.HasForeignKey(m => m.TicketTypeId);

			// On the layout side, the foreign key is OrganizerTicketTypeId rather than
			// TicketTypeId. Any query or join from a layout back to its ticket type must use that
			// column.
			modelBuilder.HasMany(m => m.EventLayouts)
				.WithOne(el => el.TicketType)
				.HasForeignKey(el => el.OrganizerTicketTypeId);

			// WithOne() takes no argument, so a zone event has no navigation back to its ticket
			// type. It is linked only through OrganizerTicketTypeId.
			modelBuilder.HasMany(m => m.ZoneEvents)
				.WithOne()
				.HasForeignKey(ze => ze.OrganizerTicketTypeId);

			// This is a self-reference: a ticket type may name another ticket type in
			// BookWithTicketTypeId. WithMany() has no collection, so the referenced type does not
			// list the types that point at it.
			modelBuilder.HasOne(m => m.BookWithTicketType)
				.WithMany()
				.HasForeignKey(tt => tt.BookWithTicketTypeId);

			// TicketTypeGroupTicketTypes and TimeSlotDefinitionTicketTypes both use TicketTypeId
			// as their foreign key. Each links a ticket type to a group or to a time slot
			// definition through its own join entity.
			modelBuilder.HasMany(m => m.TicketTypeGroupTicketTypes)
				.WithOne(ttgtt => ttgtt.TicketType)
				.HasForeignKey(ttgtt => ttgtt.TicketTypeId);

			modelBuilder.HasMany(m => m.TimeSlotDefinitionTicketTypes)
				.WithOne(tsdtt => tsdtt.TicketType)
				.HasForeignKey(tsdtt => tsdtt.TicketTypeId);

			// TicketTypeTemplate and TicketTypeEmailTemplate are one-way references keyed by
			// TicketTemplateId and EmailTemplateId. The template entities carry no collection back
			// to ticket types.
			modelBuilder.HasOne(m => m.TicketTypeTemplate)
				.WithMany()
				.HasForeignKey(tt => tt.TicketTemplateId);

			modelBuilder.HasOne(m => m.TicketTypeEmailTemplate)
				.WithMany()
				.HasForeignKey(tt => tt.EmailTemplateId);

			// Price overrides hang off TicketTypeId with no back navigation. They can only be
			// reached from the ticket type's TicketTypePriceOverrides collection.
			modelBuilder.HasMany(m => m.TicketTypePriceOverrides)
				.WithOne()
				.HasForeignKey(ttpo => ttpo.TicketTypeId);

			// This sets the table name for the whole entity. Without it, EF Core would derive the
			// table name by convention and would not find this table.
			modelBuilder.ToTable("tblVeranstalterTicket");
		}
	}
}
