/*
 * Maps the App entity onto tblApp, with Id as the primary key and every column named the same as
 * its property.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class AppConfiguration : IEntityMappingConfiguration<App>
{
    public void Map(EntityTypeBuilder<App> modelBuilder)
    {
        // Each HasColumnName here repeats the property name, so the columns match EF's default
        // mapping.
        modelBuilder.HasKey(m => m.Id);
        modelBuilder.Property(m => m.Id).HasColumnName("Id");
        modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
        modelBuilder.Property(m => m.AlwaysInstalled).HasColumnName("AlwaysInstalled");
        modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");
        modelBuilder.Property(m => m.Provider).HasColumnName("Provider");
        modelBuilder.Property(m => m.NotificationEmail).HasColumnName("NotificationEmail");
        modelBuilder.ToTable("tblApp");
    }
}
