/*
 * Maps HubSpotField onto tblHubSpotField, with Id as the key and each property bound to a column
 * of the same name. Each row points through OrganizerId to one Organizer. WithMany is called with
 * no argument, so the Organizer has no collection of these fields, and the link can only be
 * followed from a field to its organizer.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class HubSpotFieldConfiguration : Interfaces.IEntityMappingConfiguration<Prirerix.Common.Model.HubSpotField>
    {
        public void Map(EntityTypeBuilder<Prirerix.Common.Model.HubSpotField> modelBuilder)
        {
            // Primary Key
            modelBuilder.HasKey(m => m.Id);

            // Properties
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // OrganizerId is mapped as a plain column here and is reused below as the foreign key
            // of the Organizer link.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.FieldId).HasColumnName("FieldId");
            modelBuilder.Property(m => m.HubSpotInternalValue).HasColumnName("HubSpotInternalValue");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            modelBuilder.Property(m => m.HubSpotEntryType).HasColumnName("HubSpotEntryType");
            modelBuilder.Property(m => m.TicketFieldId).HasColumnName("TicketFieldId");

            // Relationships
            modelBuilder.HasOne(e => e.Organizer)
                .WithMany()
                .HasForeignKey(e => e.OrganizerId);

            modelBuilder.ToTable("tblHubSpotField");
        }
    }
}
