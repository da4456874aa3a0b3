/*
 * Maps ticket templates to tblTicketTemplate, keyed on Id, with each column named after its
 * property.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class TicketTemplateConfiguration : IEntityMappingConfiguration<TicketTemplate>
    {
        public void Map(EntityTypeBuilder<TicketTemplate> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            // OrganizerId is mapped only as a plain column here, and this mapping configures no
            // relationship to an organizer entity.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.TemplateName).HasColumnName("TemplateName");

            modelBuilder.ToTable("tblTicketTemplate");
        }
    }
}
