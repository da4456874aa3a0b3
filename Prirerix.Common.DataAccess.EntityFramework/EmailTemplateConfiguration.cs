/*
 * Maps EmailTemplate to the tblEmailTemplate table, with Id as the key and each column named the
 * same as its property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class EmailTemplateConfiguration : IEntityMappingConfiguration<EmailTemplate>
    {
        public void Map(EntityTypeBuilder<EmailTemplate> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            // OrganizerId is mapped as a plain column, and no relationship to an organizer entity
            // is configured for it here.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.TemplateName).HasColumnName("TemplateName");

            modelBuilder.ToTable("tblEmailTemplate");
        }
    }
}
