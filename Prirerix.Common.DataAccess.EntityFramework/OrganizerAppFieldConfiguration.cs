/*
 * Tells Entity Framework Core how to store the OrganizerAppField entity in table
 * tblOrganizerAppField, with Id as primary key and each property bound to a column of the same
 * name. Map only configures the EntityTypeBuilder handed in through IEntityMappingConfiguration
 * and reads or writes no data.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerAppFieldConfiguration : IEntityMappingConfiguration<OrganizerAppField>
    {
        public void Map(EntityTypeBuilder<OrganizerAppField> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            // Each property gets an explicit column name, so renaming a property in the model
            // leaves its column unchanged.
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            modelBuilder.Property(m => m.AppId).HasColumnName("AppId");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.EntryType).HasColumnName("EntryType");
            modelBuilder.Property(m => m.AppFieldName).HasColumnName("AppFieldName");
            modelBuilder.Property(m => m.AppFieldDisplayName).HasColumnName("AppFieldDisplayName");
            modelBuilder.Property(m => m.FieldId).HasColumnName("FieldId");
            modelBuilder.Property(m => m.FieldType).HasColumnName("FieldType");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            // This name replaces the table name Entity Framework Core would otherwise derive for
            // the entity.
            modelBuilder.ToTable("tblOrganizerAppField");
        }
    }
}
