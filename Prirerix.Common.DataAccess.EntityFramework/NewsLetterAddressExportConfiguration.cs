/*
 * Maps the NewsLetterAddressExport model onto the database view qry_adressen_newsletter so Entity
 * Framework Core can read it. Map receives the entity's builder, declares the type keyless, and
 * binds each model property to its column in the view. Several of those column names differ from
 * the property names.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class NewsLetterAddressExportConfiguration : IEntityMappingConfiguration<NewsLetterAddressExport>
    {
        public void Map(EntityTypeBuilder<NewsLetterAddressExport> modelBuilder)
        {
            modelBuilder.ToView("qry_adressen_newsletter");
            // A view row has no primary key here, so EF Core treats the type as keyless: it can be
            // queried but not tracked, updated or inserted.
            modelBuilder.HasNoKey();
            modelBuilder.Property(m => m.Email).HasColumnName("eMail");
            modelBuilder.Property(m => m.FirstName).HasColumnName("Vorname");
            modelBuilder.Property(m => m.LastName).HasColumnName("Nachname");
            modelBuilder.Property(m => m.UserCode).HasColumnName("usercode");
            modelBuilder.Property(m => m.UserId).HasColumnName("userid");
            modelBuilder.Property(m => m.CountryISOCode).HasColumnName("Land_ISOCode");
            modelBuilder.Property(m => m.PostalCode).HasColumnName("TXT_PLZ");
            modelBuilder.Property(m => m.City).HasColumnName("TXT_Ort");
            modelBuilder.Property(m => m.SalesRegion).HasColumnName("SalesRegion");
            modelBuilder.Property(m => m.Language).HasColumnName("Language");
            modelBuilder.Property(m => m.Tenant).HasColumnName("Tenant");
        }
    }
}
