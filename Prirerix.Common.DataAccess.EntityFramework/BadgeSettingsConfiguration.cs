/*
 * Maps BadgeSettings onto tblBadgeSettings, keyed by column ID, and links each row to an Organizer
 * through OrganizerId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class BadgeSettingsConfiguration : IEntityMappingConfiguration<BadgeSettings>
{
    public void Map(EntityTypeBuilder<BadgeSettings> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.OrganizerId).HasColumnName("OrganizerId");
        modelBuilder.Property(m => m.SettingsText).HasColumnName("SettingsText");

        // WithMany has no argument, so Organizer gets no collection of badge settings; the link is
        // navigable only from BadgeSettings, with OrganizerId as the foreign key.
        modelBuilder.HasOne<Organizer>(bs => bs.Organizer)
            .WithMany()
            .HasForeignKey(bs => bs.OrganizerId);

        modelBuilder.ToTable("tblBadgeSettings");
    }
}
