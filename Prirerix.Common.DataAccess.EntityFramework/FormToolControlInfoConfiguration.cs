/*
 * Maps FormToolControlInfo to table tblFormToolControlInfo, a row of TitleText and
 * FieldDescription tied to one FormToolControl and to a LanguageId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class FormToolControlInfoConfiguration : IEntityMappingConfiguration<FormToolControlInfo>
    {
        public void Map(EntityTypeBuilder<FormToolControlInfo> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.FormToolControlId).HasColumnName("FormToolControlId");
            // Nothing in this mapping makes LanguageId unique per control, so the model allows
            // several rows for the same control and language.
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");
            modelBuilder.Property(m => m.TitleText).HasColumnName("TitleText");
            modelBuilder.Property(m => m.FieldDescription).HasColumnName("FieldDescription");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // This is the same relationship that FormToolControlConfiguration sets from the parent
            // side, and both name FormToolControl, FormToolControlInfos and FormToolControlId.
            // Keeping them matched lets EF Core treat them as one relationship rather than two.
            modelBuilder.HasOne(m => m.FormToolControl).WithMany(ftci => ftci.FormToolControlInfos).HasForeignKey(m => m.FormToolControlId);

            modelBuilder.ToTable("tblFormToolControlInfo");
        }
    }
}
