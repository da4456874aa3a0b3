/*
 * Maps AddressNewsletter as a keyless entity onto qry_export_newsletter_addresses_new, giving each
 * property its column name. Because the type has no key, EF Core can only query its rows. It never
 * tracks them for changes, and SaveChanges never inserts, updates or deletes them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class AddressNewsletterConfiguration : IEntityMappingConfiguration<AddressNewsletter>
{
    public void Map(EntityTypeBuilder<AddressNewsletter> modelBuilder)
    {
        // Without a key, rows have no identity. Identical rows come back as separate objects and
        // cannot be attached for updates.
        modelBuilder.HasNoKey();
        modelBuilder.Property(m => m.UserId).HasColumnName("userid");
        modelBuilder.Property(m => m.Email).HasColumnName("eMail");
        modelBuilder.Property(m => m.Salutation).HasColumnName("Salutation");
        modelBuilder.Property(m => m.FirstName).HasColumnName("Vorname");
        modelBuilder.Property(m => m.LastName).HasColumnName("Nachname");
        modelBuilder.Property(m => m.CountryISOCode).HasColumnName("Land_ISOCode");
        modelBuilder.Property(m => m.Language).HasColumnName("Language");
        // Several property names differ from their columns: Region maps to CountryLang, and below,
        // Genres maps to GenreName and OrganizerIdsOfTickets maps to OrganizerName. Queries must
        // use the property names.
        modelBuilder.Property(m => m.Region).HasColumnName("CountryLang");
        modelBuilder.Property(m => m.Street).HasColumnName("TXT_Strasse");
        modelBuilder.Property(m => m.PostCode).HasColumnName("TXT_PLZ");
        modelBuilder.Property(m => m.SalesRegion).HasColumnName("SalesRegion");
        modelBuilder.Property(m => m.City).HasColumnName("City");
        modelBuilder.Property(m => m.Canton).HasColumnName("Canton");
        modelBuilder.Property(m => m.Genres).HasColumnName("GenreName");
        modelBuilder.Property(m => m.OrganizerIdsOfTickets).HasColumnName("OrganizerName");

        modelBuilder.ToTable("qry_export_newsletter_addresses_new");

    }
}
