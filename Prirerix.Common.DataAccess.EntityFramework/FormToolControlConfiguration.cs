/*
 * Maps FormToolControl, the child of FormTool, to table tblFormToolControl. Map names its columns
 * and makes it the parent of FormToolControlInfo and FormToolControlOption rows, each joined on
 * its own FormToolControlId. The FormTool side of its link is set in FormToolConfiguration, and
 * the info and option links are set again from the child side in their own configurations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class FormToolControlConfiguration : IEntityMappingConfiguration<FormToolControl>
    {
        public void Map(EntityTypeBuilder<FormToolControl> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);

            // Every column name other than ID matches its property name, which EF Core would use
            // by convention anyway; listing them pins each one in place.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.FormToolId).HasColumnName("FormToolId");
            modelBuilder.Property(m => m.DataSaveTypeId).HasColumnName("DataSaveTypeId");
            modelBuilder.Property(m => m.AllowMultipleTickets).HasColumnName("AllowMultipleTickets");
            modelBuilder.Property(m => m.FieldControlId).HasColumnName("FieldControlId");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.IsMandatory).HasColumnName("IsMandatory");
            modelBuilder.Property(m => m.FieldIdToSave).HasColumnName("FieldIdToSave");
            modelBuilder.Property(m => m.DisplayByField).HasColumnName("DisplayByField");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // Both collections use a foreign key property named FormToolControlId, one on each
            // child type.
            modelBuilder.HasMany(m => m.FormToolControlInfos).WithOne(ftci => ftci.FormToolControl).HasForeignKey(m => m.FormToolControlId);
            modelBuilder.HasMany(m => m.FormToolControlOptions).WithOne(ftco => ftco.FormToolControl).HasForeignKey(m => m.FormToolControlId);

            modelBuilder.ToTable("tblFormToolControl");
        }
    }
}
