/*
 * Maps OrganizerFormToolFieldInfo onto tblOrganizerFormToolFieldInfo. Each entry carries a
 * LanguageId and a FieldName and is linked back to the OrganizerFormToolField it belongs to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerFormToolFieldInfoConfiguration : IEntityMappingConfiguration<OrganizerFormToolFieldInfo>
    {
        public void Map(EntityTypeBuilder<OrganizerFormToolFieldInfo> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // This column is the foreign key used by the relationship set up below, and it joins
            // each entry to its parent field row.
            modelBuilder.Property(m => m.OrganizerFormToolFieldId).HasColumnName("OrganizerFormToolFieldId");
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");
            modelBuilder.Property(m => m.FieldName).HasColumnName("FieldName");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // This mirrors the HasMany call in OrganizerFormToolFieldConfiguration, since both
            // describe one relationship. If the navigation or the key is changed here but not
            // there, EF Core gets conflicting configuration.
            modelBuilder.HasOne(m => m.OrganizerFormToolField)
                        .WithMany(oftf => oftf.OrganizerFormToolFieldInfos)
                        .HasForeignKey(m => m.OrganizerFormToolFieldId);

            modelBuilder.ToTable("tblOrganizerFormToolFieldInfo");
        }
    }
}
