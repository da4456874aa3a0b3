/*
 * Maps FormToolControlOptionInfo to table tblFormToolControlOptionInfo, the last level below
 * FormToolControlOption, holding OptionText and OptionDescription with a LanguageId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class FormToolControlOptionInfoConfiguration : IEntityMappingConfiguration<FormToolControlOptionInfo>
    {
        public void Map(EntityTypeBuilder<FormToolControlOptionInfo> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            // As in the other configurations here, only the key column is renamed, from Id to ID,
            // and the rest keep their property names.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.FormToolControlOptionId).HasColumnName("FormToolControlOptionId");
            modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");
            modelBuilder.Property(m => m.OptionText).HasColumnName("OptionText");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            modelBuilder.Property(m => m.OptionDescription).HasColumnName("OptionDescription");

            // This call and the HasMany call in FormToolControlOptionConfiguration describe one
            // relationship, so a change to the navigation or key names must be made in both.
            modelBuilder.HasOne(m => m.FormToolControlOption).WithMany(ftco => ftco.FormToolControlOptionInfos).HasForeignKey(m => m.FormToolControlOptionId);

            modelBuilder.ToTable("tblFormToolControlOptionInfo");
        }
    }
}
