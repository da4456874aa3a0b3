/*
 * Maps Customer onto tblCustomer, names each column after its property, and links every customer
 * to one Organizer through OrganizerId. The fields recording who created or changed a row, and
 * when, are plain columns; nothing in this mapping fills them in.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class CustomerConfiguration : IEntityMappingConfiguration<Customer>
    {
        public void Map(EntityTypeBuilder<Customer> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.Email).HasColumnName("Email");
            modelBuilder.Property(m => m.FirstName).HasColumnName("FirstName");
            modelBuilder.Property(m => m.LastName).HasColumnName("LastName");
            modelBuilder.Property(m => m.Company).HasColumnName("Company");
            modelBuilder.Property(m => m.Street).HasColumnName("Street");
            modelBuilder.Property(m => m.StreetNumber).HasColumnName("StreetNumber");
            modelBuilder.Property(m => m.PostalCode).HasColumnName("PostalCode");
            modelBuilder.Property(m => m.City).HasColumnName("City");
            // CountryId is only a column here. No navigation to Country is configured in this
            // method.
            modelBuilder.Property(m => m.CountryId).HasColumnName("CountryId");
            modelBuilder.Property(m => m.Remark).HasColumnName("Remark");
            modelBuilder.Property(m => m.Tags).HasColumnName("Tags");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            // WithMany() names no collection on Organizer, so this relationship has no inverse
            // navigation. The foreign key reuses the OrganizerId property mapped above instead of
            // a separate column.
            modelBuilder.HasOne(oc => oc.Organizer).WithMany().HasForeignKey(oc => oc.OrganizerId);
            
            modelBuilder.ToTable("tblCustomer");
        }
    }
}
