/*
 * Maps FormToolControlOption to table tblFormToolControlOption. Each option row belongs to one
 * FormToolControl and owns many FormToolControlOptionInfo rows, so it sits in the middle of a
 * FormTool, control, option and option info chain.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class FormToolControlOptionConfiguration : IEntityMappingConfiguration<FormToolControlOption>
    {
        public void Map(EntityTypeBuilder<FormToolControlOption> modelBuilder)
        {
            // Id is the key that FormToolControlOptionInfo rows point to through
            // FormToolControlOptionId. For example, an option with ID 7 has as its infos every row
            // whose FormToolControlOptionId is 7.
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.FormToolControlId).HasColumnName("FormToolControlId");
            modelBuilder.Property(m => m.HasOptionText).HasColumnName("HasOptionText");
            modelBuilder.Property(m => m.TicketTypeId).HasColumnName("TicketTypeId");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            modelBuilder.Property(m => m.ValueToSave).HasColumnName("ValueToSave");

            // Repeats from this side the link set in FormToolControlConfiguration, with the same
            // navigations and key.
            modelBuilder.HasOne(m => m.FormToolControl).WithMany(ftco => ftco.FormToolControlOptions).HasForeignKey(m => m.FormToolControlId);
            modelBuilder.HasMany(m => m.FormToolControlOptionInfos).WithOne(ftcoi => ftcoi.FormToolControlOption).HasForeignKey(m => m.FormToolControlOptionId);

            modelBuilder.ToTable("tblFormToolControlOption");
        }
    }
}
