/*
 * Maps OrganizerApp onto tblOrganizerApp as a link row between an organizer and an app, with its
 * own status, configuration and audit columns. Both the organizer and the app hold a collection of
 * these rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class OrganizerAppConfiguration : IEntityMappingConfiguration<OrganizerApp>
    {
        #region Public Methods

        public void Map(EntityTypeBuilder<OrganizerApp> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("Id");
            modelBuilder.Property(m => m.AppId).HasColumnName("AppId");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
            modelBuilder.Property(m => m.Status).HasColumnName("Status");
            modelBuilder.Property(m => m.Configuration).HasColumnName("Configuration");
            modelBuilder.Property(m => m.CreatedBy).HasColumnName("CreatedBy");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("ModifiedDate");

            // Both relationships are many-to-one from this entity, so an organizer can have many
            // app rows and an app can be used by many organizers. The primary key is the single Id
            // column rather than the OrganizerId and AppId pair, and no unique index on that pair
            // is declared here.
            modelBuilder.HasOne(e => e.Organizer)
                .WithMany(o => o.OrganizerApps)
                .HasForeignKey(e => e.OrganizerId);

            modelBuilder.HasOne(e => e.App)
                .WithMany(a => a.OrganizerApps)
                .HasForeignKey(e => e.AppId);

            modelBuilder.ToTable("tblOrganizerApp");
        }

        #endregion
    }
}
