/*
 * Maps the FormTool entity to table tblFormToolControl's parent table, tblFormTool, with EF Core's
 * fluent API. Map sets Id as the primary key and names each column. It links each tool to one
 * Event through EventId and to many FormToolControl rows through their FormToolId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class FormToolConfiguration : IEntityMappingConfiguration<FormTool>
    {
        public void Map(EntityTypeBuilder<FormTool> modelBuilder)
        {
            // Id is the primary key, and its column is named ID, the one column name here that
            // differs from its property.
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
            modelBuilder.Property(m => m.Name).HasColumnName("Name");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");
            modelBuilder.Property(m => m.IsDeleted).HasColumnName("IsDeleted");

            // Event gets no collection of tools back, because WithMany() is called without a
            // navigation.
            modelBuilder.HasOne(m => m.Event).WithMany().HasForeignKey(m => m.EventId);
            modelBuilder.HasMany(m => m.FormToolControls).WithOne(ftc => ftc.FormTool).HasForeignKey(m => m.FormToolId);

            modelBuilder.ToTable("tblFormTool");
        }
    }
}
