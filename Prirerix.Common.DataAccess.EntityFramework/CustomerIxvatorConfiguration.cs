/*
 * Maps the CustomerIxvator entity onto the customer_ixvator table through EF Core's fluent API. Id
 * is its primary key, and each listed property is paired with a column whose name differs from the
 * property name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CustomerIxvatorConfiguration : IEntityMappingConfiguration<CustomerIxvator>
    {
        public void Map(EntityTypeBuilder<CustomerIxvator> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            // Every column name below differs from its property name. If one of these lines is
            // dropped, EF Core falls back to a column named after the property, which will not
            // match this table.
            modelBuilder.Property(m => m.MemberId).HasColumnName("Mitglied");
            modelBuilder.Property(m => m.Name).HasColumnName("Name");
            modelBuilder.Property(m => m.Street).HasColumnName("Strasse");
            modelBuilder.Property(m => m.POBox).HasColumnName("Postfach");
            modelBuilder.Property(m => m.ZipCode).HasColumnName("PLZ");
            modelBuilder.Property(m => m.City).HasColumnName("Ort");
            modelBuilder.Property(m => m.Kt).HasColumnName("Kt");
            modelBuilder.Property(m => m.Email).HasColumnName("Email");
            modelBuilder.Property(m => m.Language).HasColumnName("Sprache");
            modelBuilder.Property(m => m.Phone).HasColumnName("Telefon");
            modelBuilder.Property(m => m.Company).HasColumnName("Firmenzusatz");
            modelBuilder.Property(m => m.FirstName).HasColumnName("Vorname");
            modelBuilder.Property(m => m.LastName).HasColumnName("Nachname");
            modelBuilder.Property(m => m.Salutation).HasColumnName("Anrede");

            // Id also gets an explicit column name, because the column is spelled ID rather than
            // the property's Id.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            modelBuilder.ToTable("customer_ixvator");
        }
    }
}
