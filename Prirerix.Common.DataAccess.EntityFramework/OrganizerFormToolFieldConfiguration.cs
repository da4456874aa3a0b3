/*
 * Maps OrganizerFormToolField onto tblOrganizerFormToolField, names each column explicitly, and
 * declares that one field owns many OrganizerFormToolFieldInfo rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerFormToolFieldConfiguration : IEntityMappingConfiguration<OrganizerFormToolField>
    {
        public void Map(EntityTypeBuilder<OrganizerFormToolField> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            // Id is stored in a column spelled ID. The other columns here use the same names as
            // their properties.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.FormToolFieldId).HasColumnName("FormToolFieldId");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // OrganizerFormToolFieldInfoConfiguration declares this relationship again from the
            // other end. EF Core merges the two declarations, so the navigations and the foreign
            // key must stay the same in both files.
            modelBuilder.HasMany(m => m.OrganizerFormToolFieldInfos)
                        .WithOne(fi => fi.OrganizerFormToolField)
                        .HasForeignKey(m => m.OrganizerFormToolFieldId);

            modelBuilder.ToTable("tblOrganizerFormToolField");
        }
    }
}
