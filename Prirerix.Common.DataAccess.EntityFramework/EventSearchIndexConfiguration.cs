/*
 * Maps one row per event onto tblEventSearchIndex for EF Core. Besides event dates and the sale
 * flag, the row carries the same seven text fields four times, once per language: title, short
 * description, city, location, artists, organizer name and image. The column suffixes _de, _fr,
 * _it and _en tell the four sets apart. No relationship is configured in Map.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EventSearchIndexConfiguration : IEntityMappingConfiguration<EventSearchIndex>
    {
        public void Map(EntityTypeBuilder<EventSearchIndex> modelBuilder)
        {
            // The event's id serves as the primary key, so the table holds at most one index row
            // per event.
            modelBuilder.HasKey(m => m.EventId);

            // properties
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            // These column names equal the property names; naming them explicitly keeps each
            // column fixed if a property is renamed.
            modelBuilder.Property(m => m.DateEvent).HasColumnName("DateEvent");
            modelBuilder.Property(m => m.DateEventEnd).HasColumnName("DateEventEnd");
            modelBuilder.Property(m => m.OpenDoorTime).HasColumnName("OpenDoorTime");
            modelBuilder.Property(m => m.DateEndOfSale).HasColumnName("DateEndOfSale");
            modelBuilder.Property(m => m.FlagSaleActive).HasColumnName("FlagSaleActive");

            // Each language block maps the same seven properties, so adding a field means adding
            // it to all four blocks with the matching suffix.
            modelBuilder.Property(m => m.TitleGerman).HasColumnName("Title_de");
            modelBuilder.Property(m => m.ShortDescriptionGerman).HasColumnName("ShortDescription_de");
            modelBuilder.Property(m => m.CityGerman).HasColumnName("City_de");
            modelBuilder.Property(m => m.LocationGerman).HasColumnName("Location_de");
            modelBuilder.Property(m => m.ArtistsGerman).HasColumnName("Artists_de");
            modelBuilder.Property(m => m.OrganizerNameGerman).HasColumnName("OrganizerName_de");
            modelBuilder.Property(m => m.ImageGerman).HasColumnName("Image_de");

            modelBuilder.Property(m => m.TitleFrench).HasColumnName("Title_fr");
            modelBuilder.Property(m => m.ShortDescriptionFrench).HasColumnName("ShortDescription_fr");
            modelBuilder.Property(m => m.CityFrench).HasColumnName("City_fr");
            modelBuilder.Property(m => m.LocationFrench).HasColumnName("Location_fr");
            modelBuilder.Property(m => m.ArtistsFrench).HasColumnName("Artists_fr");
            modelBuilder.Property(m => m.OrganizerNameFrench).HasColumnName("OrganizerName_fr");
            modelBuilder.Property(m => m.ImageFrench).HasColumnName("Image_fr");

            modelBuilder.Property(m => m.TitleItalian).HasColumnName("Title_it");
            modelBuilder.Property(m => m.ShortDescriptionItalian).HasColumnName("ShortDescription_it");
            modelBuilder.Property(m => m.CityItalian).HasColumnName("City_it");
            modelBuilder.Property(m => m.LocationItalian).HasColumnName("Location_it");
            modelBuilder.Property(m => m.ArtistsItalian).HasColumnName("Artists_it");
            modelBuilder.Property(m => m.OrganizerNameItalian).HasColumnName("OrganizerName_it");
            modelBuilder.Property(m => m.ImageItalian).HasColumnName("Image_it");

            modelBuilder.Property(m => m.TitleEnglish).HasColumnName("Title_en");
            modelBuilder.Property(m => m.ShortDescriptionEnglish).HasColumnName("ShortDescription_en");
            modelBuilder.Property(m => m.CityEnglish).HasColumnName("City_en");
            modelBuilder.Property(m => m.LocationEnglish).HasColumnName("Location_en");
            modelBuilder.Property(m => m.ArtistsEnglish).HasColumnName("Artists_en");
            modelBuilder.Property(m => m.OrganizerNameEnglish).HasColumnName("OrganizerName_en");
            modelBuilder.Property(m => m.ImageEnglish).HasColumnName("Image_en");

            // DateCreated and DateModified are mapped as plain columns; nothing in Map sets or
            // updates them.
            modelBuilder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.DateModified).HasColumnName("DateModified");
            // Unlike its neighbours, this column name starts with a lowercase h, and it is used
            // exactly as written.
            modelBuilder.Property(m => m.HideDateTime).HasColumnName("hideDateTime");

            // table mapping
            modelBuilder.ToTable("tblEventSearchIndex");
        }
    }
}
