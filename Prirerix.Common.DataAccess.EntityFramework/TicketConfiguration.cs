/*
 * Maps the Ticket entity onto the tblTicket table through Entity Framework Core's fluent API. Each
 * listed property gets an explicit column name, and the ticket is linked to its ticket type,
 * promotion codes, order, repaid point-of-sale billing and other tickets. Map receives the
 * EntityTypeBuilder for Ticket and makes every call on it. Column names are plain strings, so a
 * misspelt or renamed column is not caught at compile time and only fails once a query or save
 * reaches the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// Implements IEntityMappingConfiguration&lt;Ticket&gt;, so the whole mapping for Ticket lives
    /// in its single Map method. Fluent settings made here take precedence over data annotations
    /// and conventions for the same property.
    /// </summary>
    public class TicketConfiguration : IEntityMappingConfiguration<Ticket>
    {
        #region Members of IEntityMappingConfiguration<Ticket>

        /// <summary>
        /// Applies the key, the column names, the column types for the two overhead amounts, the
        /// relationships and the table name to the supplied builder. Properties of Ticket that are
        /// not listed here are still mapped by convention, to a column named like the property.
        /// </summary>
        public void Map(EntityTypeBuilder<Ticket> builder)
        {
            // Primary Key
            builder.HasKey(m => m.Id);

            // Properties
            builder.Property(m => m.Id)
                .HasColumnName("ID");

            // Only the column name is set here. No index or uniqueness constraint is declared for
            // this property in this method.
            builder.Property(m => m.UniqueKey)
                .HasColumnName("uniqueKey");

            // OrderId, like TicketTypeId below, is also used as a foreign key in the relationships
            // at the end. Changing the column name here therefore moves that relationship's column
            // too.
            builder.Property(m => m.OrderId)
                .HasColumnName("bestellungID");

            builder.Property(m => m.TicketTypeId)
                .HasColumnName("VeranstalterTicketID");

            builder.Property(m => m.IsCancelled)
                .HasColumnName("storniert");

            builder.Property(m => m.Promotioncode)
                .HasColumnName("Promotioncode");

            // The string must match the database column exactly as written, including its
            // spelling. Correcting it here without changing the table would make reads and writes
            // of PromotionCodeId fail.
            builder.Property(m => m.PromotionCodeId)
                .HasColumnName("PromoctionCodeDetailID");

            builder.Property(m => m.GeneratedPromotionCodeCode)
                .HasColumnName("GeneratedPromocode");

            // Price, TicketTypePrice, OriginalPrice, Vat and OriginalVat are separate columns. No
            // value is derived from another in this mapping, so keeping them consistent is up to
            // the code that sets them.
            builder.Property(m => m.Price)
                .HasColumnName("preis");

            builder.Property(m => m.TicketTypePrice)
                .HasColumnName("TicketTypePrice");

            builder.Property(m => m.OriginalPrice)
                .HasColumnName("OrgVerTicketPrice");

            builder.Property(m => m.Vat)
                .HasColumnName("VAT");

            builder.Property(m => m.OriginalVat)
                .HasColumnName("OrgVerTicketVAT");

            builder.Property(m => m.Remark)
                .HasColumnName("Remark");

            // The ticket holder's details are stored as Person-prefixed columns on the ticket row
            // itself, not through a related person entity.
            builder.Property(m => m.Company)
                .HasColumnName("PersonCompany");

            builder.Property(m => m.Firstname)
                .HasColumnName("PersonFirstname");

            builder.Property(m => m.Lastname)
                .HasColumnName("PersonName");

            builder.Property(m => m.Email)
                .HasColumnName("PersonEmail");

            builder.Property(m => m.InsuranceAmount)
                .HasColumnName("InsuranceAmount");

            builder.Property(m => m.Salutation)
                .HasColumnName("PersonAnrede");

            builder.Property(m => m.Title)
                .HasColumnName("PersonTitel");

            builder.Property(m => m.Function)
                .HasColumnName("PersonFunktion");

            builder.Property(m => m.Position)
                .HasColumnName("PersonPosition");

            builder.Property(m => m.BirthDate)
                .HasColumnName("PersonGeburtsdatum");

            builder.Property(m => m.AdditionalCompany)
                .HasColumnName("PersonFirmazusatz");

            builder.Property(m => m.Street)
                .HasColumnName("PersonStrasse");

            builder.Property(m => m.PostOffice)
                .HasColumnName("PersonPostfach");

            builder.Property(m => m.PostCode)
                .HasColumnName("PersonPlz");

            builder.Property(m => m.City)
                .HasColumnName("PersonOrt");

            builder.Property(m => m.Country)
                .HasColumnName("PersonLand");

            builder.Property(m => m.Phone)
                .HasColumnName("PersonTelefondirekt");

            builder.Property(m => m.PhoneDial)
                .HasColumnName("PersonTelefondirektDial");

            builder.Property(m => m.Phone2)
                .HasColumnName("PersonTelefon");

            builder.Property(m => m.Mobile)
                .HasColumnName("PersonMobile");

            builder.Property(m => m.Fax)
                .HasColumnName("PersonFax");

            builder.Property(m => m.Url)
                .HasColumnName("PersonUrl");

            builder.Property(m => m.Branch)
                .HasColumnName("PersonBranche");

            builder.Property(m => m.CompanyEmail)
                .HasColumnName("PersonEmailfirma");

            builder.Property(m => m.NewsLetter)
                .HasColumnName("PersonNewsletter");

            builder.Property(m => m.OriginalCurrency)
                .HasColumnName("OrgVerCurrency");

            builder.Property(m => m.Customvalue1)
                .HasColumnName("Customvalue1");

            builder.Property(m => m.Customvalue2)
                .HasColumnName("Customvalue2");

            builder.Property(m => m.Customvalue3)
                .HasColumnName("Customvalue3");

            builder.Property(m => m.Customvalue4)
                .HasColumnName("Customvalue4");

            builder.Property(m => m.OccupancyId)
                .HasColumnName("belegungID");

            builder.Property(m => m.MasterTicketId)
                .HasColumnName("MasterTicketID");

            builder.Property(m => m.PriceOverwritten)
                .HasColumnName("PriceOverwritten");

            // decimal(18,4) allows 18 digits with 4 after the point. For example, 12.34567 is
            // stored with only four decimals, so the fifth is lost on save. Other money columns
            // here have no column type set and use the model's default.
            builder.Property(m => m.OverheadAmount)
                .HasColumnName("OverheadAmount")
                .HasColumnType("decimal(18,4)");

            builder.Property(m => m.OverheadVatAmount)
                .HasColumnName("OverheadVATAmount")
                .HasColumnType("decimal(18,4)");

            builder.Property(m => m.OverheadCalculationStatus)
                .HasColumnName("OverheadCalculationStatus");

            builder.Property(m => m.RepaidPointOfSaleBillingId)
                .HasColumnName("RepaidPosAbrechnungId");

            builder.Property(m => m.CancelTicketInsuranceExportId)
                .HasColumnName("CancelTicketInsuranceExportID");

            // Option1 to Option30 map to columns of the same name. A new Option31 property would
            // map by convention to an Option31 column, which tblTicket would need to have.
            builder.Property(m => m.Option1)
                .HasColumnName("Option1");

            builder.Property(m => m.Option2)
                .HasColumnName("Option2");

            builder.Property(m => m.Option3)
                .HasColumnName("Option3");

            builder.Property(m => m.Option4)
                .HasColumnName("Option4");

            builder.Property(m => m.Option5)
                .HasColumnName("Option5");

            builder.Property(m => m.Option6)
                .HasColumnName("Option6");

            builder.Property(m => m.Option7)
                .HasColumnName("Option7");

            builder.Property(m => m.Option8)
                .HasColumnName("Option8");

            builder.Property(m => m.Option9)
                .HasColumnName("Option9");

            builder.Property(m => m.Option10)
                .HasColumnName("Option10");

            builder.Property(m => m.Option11)
                .HasColumnName("Option11");

            builder.Property(m => m.Option12)
                .HasColumnName("Option12");

            builder.Property(m => m.Option13)
                .HasColumnName("Option13");

            builder.Property(m => m.Option14)
                .HasColumnName("Option14");

            builder.Property(m => m.Option15)
                .HasColumnName("Option15");

            builder.Property(m => m.Option16)
                .HasColumnName("Option16");

            builder.Property(m => m.Option17)
                .HasColumnName("Option17");

            builder.Property(m => m.Option18)
                .HasColumnName("Option18");

            builder.Property(m => m.Option19)
                .HasColumnName("Option19");

            builder.Property(m => m.Option20)
                .HasColumnName("Option20");

            builder.Property(m => m.Option21)
                .HasColumnName("Option21");

            builder.Property(m => m.Option22)
                .HasColumnName("Option22");

            builder.Property(m => m.Option23)
                .HasColumnName("Option23");

            builder.Property(m => m.Option24)
                .HasColumnName("Option24");

            builder.Property(m => m.Option25)
                .HasColumnName("Option25");

            builder.Property(m => m.Option26)
                .HasColumnName("Option26");

            builder.Property(m => m.Option27)
                .HasColumnName("Option27");

            builder.Property(m => m.Option28)
                .HasColumnName("Option28");

            builder.Property(m => m.Option29)
                .HasColumnName("Option29");

            builder.Property(m => m.Option30)
                .HasColumnName("Option30");

            // The user and point-of-sale cancellation columns and the organizer cancellation
            // columns below are mapped independently of IsCancelled. Nothing in this mapping ties
            // them together.
            builder.Property(m => m.CancelledDate)
                .HasColumnName("Stornierungsdatum");

            builder.Property(m => m.CancelledByUser)
                .HasColumnName("CancelledByUser");

            builder.Property(m => m.CancelledPos)
                .HasColumnName("CancelledThruPos");

            // BookedDate is read from and written to the column named timestamp.
            builder.Property(m => m.BookedDate)
                .HasColumnName("timestamp");

            builder.Property(m => m.TicketVATPercentage)
                .HasColumnName("TicketVATPercentage");

            builder.Property(m => m.PosCharge)
                .HasColumnName("PosCharge");

            builder.Property(m => m.PosChargeVat)
                .HasColumnName("PosChargeVAT");

            builder.Property(m => m.TimeOfEntryFrom)
                .HasColumnName("TimeOfEntryFrom");

            builder.Property(m => m.TimeOfEntryTo)
                .HasColumnName("TimeOfEntryTo");

            builder.Property(m => m.DbCode)
                .HasColumnName("DBCode");

            builder.Property(m => m.ModifiedBy)
                .HasColumnName("ModifiedBy");

            builder.Property(m => m.ModifiedDate)
                .HasColumnName("ModifiedDate");

            builder.Property(m => m.CreatedBy)
                .HasColumnName("CreatedBy");

            builder.Property(m => m.CancelledByOrganizer)
                .HasColumnName("CancelledByOrganizer");

            builder.Property(m => m.OrganizerCancelledDate)
                .HasColumnName("OrganizerCancelledDate");

            builder.Property(m => m.OrganizerCancelledUserId)
                .HasColumnName("OrganizerCancelledUserId");

            builder.Property(m => m.OrganizerCancelledStationId)
                .HasColumnName("OrganizerCancelledStationId");

            builder.Property(m => m.ExperienceBankTicketId)
                .HasColumnName("ExperienceBankTicketId");

            // Relationships
            builder.HasOne(t => t.TicketType)
                .WithMany(tt => tt.Tickets)
                .HasForeignKey(m => m.TicketTypeId);


            // Tickets join to their promotion code on the code's Id via PromotionCodeId. Whether
            // the link is required follows from whether PromotionCodeId is nullable, since
            // IsRequired is never called.
            builder.HasOne(t => t.PromotionCode)
                .WithMany(pc => pc.Tickets)
                .HasForeignKey(m => m.PromotionCodeId)
                .HasPrincipalKey(pc => pc.Id);

            // This link uses the promotion code's Code rather than its Id, so EF Core treats Code
            // as an alternate key on that entity. It must then be unique, and EF Core refuses to
            // change a tracked entity's Code once set. WithMany() has no navigation back, so the
            // link can be followed only from the ticket side.
            builder.HasOne(t => t.GeneratedPromotionCode)
                .WithMany()
                .HasForeignKey(m => m.GeneratedPromotionCodeCode)
                .HasPrincipalKey(pc => pc.Code);

            // Each ticket belongs to one order through OrderId, and the order lists it in its
            // Tickets collection.
            builder.HasOne(t => t.Order)
                .WithMany(tt => tt.Tickets)
                .HasForeignKey(m => m.OrderId);

            // A self-reference on Ticket: a ticket whose MasterTicketId holds another ticket's Id
            // appears in that ticket's ChildrenTickets and has it as ParentTicket. The same
            // MasterTicketId property is mapped to the MasterTicketID column above.
            builder.HasMany(t => t.ChildrenTickets)
                .WithOne(t => t.ParentTicket)
                .HasForeignKey(t => t.MasterTicketId);


            // The one-directional link to the billing row uses RepaidPointOfSaleBillingId, whose
            // column is named RepaidPosAbrechnungId above. The billing side has no collection of
            // tickets.
            builder.HasOne(t => t.RepaidPointOfSaleBilling)
                .WithMany()
                .HasForeignKey(m => m.RepaidPointOfSaleBillingId);

            // Table & Column Mappings
            builder.ToTable("tblTicket");
        }

        #endregion
    }
}
