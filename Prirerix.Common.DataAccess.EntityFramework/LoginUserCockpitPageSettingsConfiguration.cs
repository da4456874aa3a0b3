/*
 * Maps LoginUserCockpitPageSettings onto tblLoginUserCockpitPageSettings, with an ID key and three
 * columns for a user id, a page id and the settings text.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LoginUserCockpitPageSettingsConfiguration : IEntityMappingConfiguration<LoginUserCockpitPageSettings>
    {
        public void Map(EntityTypeBuilder<LoginUserCockpitPageSettings> modelBuilder)
        {
            //Primary Key
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id).HasColumnName("ID");

            //Properties
            modelBuilder.Property(m => m.LoginUserId).HasColumnName("LoginUserID");
            // Unlike the other mappings, this one declares no relationship. LoginUserId and
            // CockpitPageId are plain values here, with no navigation or foreign key set up by
            // this mapping.
            modelBuilder.Property(m => m.CockpitPageId).HasColumnName("CockpitPageID");
            modelBuilder.Property(m => m.SettingsText).HasColumnName("SettingsText");

            modelBuilder.ToTable("tblLoginUserCockpitPageSettings");

        }
    }
}
