/*
 * Maps OrganizerSmtpSettings, which holds an SMTP host, user, password and sender address together
 * with an OrganizerId, onto tblOrganizerSmtpSettings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerSmtpSettingsConfiguration : IEntityMappingConfiguration<OrganizerSmtpSettings>
    {
        public void Map(EntityTypeBuilder<OrganizerSmtpSettings> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            // This mapping declares no relationship, so OrganizerId is set up only as a column.
            // The other organizer mappings link their row to its parent with a HasOne call, but
            // this one has none.
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.SmtpHost).HasColumnName("SmtpHost");
            modelBuilder.Property(m => m.SmtpUser).HasColumnName("SmtpUser");
            modelBuilder.Property(m => m.SmtpPassword).HasColumnName("SmtpPassword");
            modelBuilder.Property(m => m.SenderEmail).HasColumnName("SenderEmail");
            // Only modification fields are mapped here. Unlike the form tool field tables, this
            // mapping has no CreatedBy or CreatedDate columns.
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            modelBuilder.ToTable("tblOrganizerSmtpSettings");
        }
    }
}
