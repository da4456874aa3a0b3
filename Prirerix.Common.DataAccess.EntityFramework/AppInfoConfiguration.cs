/*
 * Maps the AppInfo entity onto table tblAppInfo for Entity Framework Core, with Id as the primary
 * key and every mapped property given an explicit column name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class AppInfoConfiguration : IEntityMappingConfiguration<AppInfo>
{
    public void Map(EntityTypeBuilder<AppInfo> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        // Each column name here equals its property name, so the mapping stays fixed even if
        // naming conventions change, but renaming a property still needs its column string kept.
        modelBuilder.Property(m => m.Id).HasColumnName("Id");
        modelBuilder.Property(m => m.AppId).HasColumnName("AppId");
        modelBuilder.Property(m => m.LanguageId).HasColumnName("LanguageId");
        modelBuilder.Property(m => m.Name).HasColumnName("Name");
        modelBuilder.Property(m => m.Type).HasColumnName("Type");
        modelBuilder.Property(m => m.Description).HasColumnName("Description");
        modelBuilder.Property(m => m.Logo).HasColumnName("Logo");

        modelBuilder.ToTable("tblAppInfo");
    }
}
