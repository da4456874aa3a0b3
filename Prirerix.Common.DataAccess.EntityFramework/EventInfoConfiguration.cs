/*
 * Maps EventInfo onto tblEventInfo, holding an event's descriptive text, images and location
 * details, with many EventInfo rows per Event. Most properties use column names that differ from
 * the property names, so each binding here is what ties the model to the existing table.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventInfoConfiguration : IEntityMappingConfiguration<EventInfo>
    {
        public void Map(EntityTypeBuilder<EventInfo> modelBuilder)
        {
            // The key is Id alone, and nothing in this mapping makes EventId and LanguageId unique
            // together, so it does not stop a second row for the same event and language.
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
            modelBuilder.Property(m => m.LanguageId).HasColumnName("SpracheId");
            modelBuilder.Property(m => m.Name).HasColumnName("EventName");
            modelBuilder.Property(m => m.ShortDescription).HasColumnName("EventKurzText");
            modelBuilder.Property(m => m.LongDescription).HasColumnName("EventLangText");
            modelBuilder.Property(m => m.Artists).HasColumnName("Kuenstler");
            modelBuilder.Property(m => m.Url).HasColumnName("URL");
            modelBuilder.Property(m => m.GoogleMapLink).HasColumnName("GoogleMapLink");
            modelBuilder.Property(m => m.City).HasColumnName("Stadt");
            modelBuilder.Property(m => m.Location).HasColumnName("Standort");
            modelBuilder.Property(m => m.Address).HasColumnName("StandortStrasse");
            modelBuilder.Property(m => m.ZipCode).HasColumnName("StandortPlz");
            // Deleted is mapped as an ordinary column, and nothing in this mapping filters deleted
            // rows out of queries.
            modelBuilder.Property(m => m.Deleted).HasColumnName("Deleted");
            modelBuilder.Property(m => m.BannerImage).HasColumnName("BannerImage");
            modelBuilder.Property(m => m.FlyerImage).HasColumnName("FlyerImage");
            modelBuilder.Property(m => m.ListingImage).HasColumnName("ListingImage");
            // ImportantNotes and NotesForPointOfSales are bound to columns named unlike them, so
            // search the table for those column names, not the property names.
            modelBuilder.Property(m => m.ImportantNotes).HasColumnName("ImportantRemarks");
            modelBuilder.Property(m => m.NotesForPointOfSales).HasColumnName("PosRemark");
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.DateModified).HasColumnName("DateModified");
            modelBuilder.Property(m => m.OrganizerNameOnTickets).HasColumnName("OrganizernameonTickets");
            modelBuilder.Property(m => m.OrganizerRemark).HasColumnName("OrganizerRemark");
            modelBuilder.Property(m => m.Area).HasColumnName("StadtArea");
            modelBuilder.Property(m => m.TermsOfService).HasColumnName("TermsOfService");
            modelBuilder.Property(m => m.AlternateTermsOfServiceUrl).HasColumnName("AlternateTermsOfServiceUrl");

            // EventId is the foreign key behind Event.Infos, so loading an event's Infos returns
            // every EventInfo row with that EventId, whatever its LanguageId or Deleted value.
            modelBuilder.HasOne(ei => ei.Event)
                .WithMany(e => e.Infos)
                .HasForeignKey(ei => ei.EventId);

            modelBuilder.ToTable("tblEventInfo");
        }
    }
}
