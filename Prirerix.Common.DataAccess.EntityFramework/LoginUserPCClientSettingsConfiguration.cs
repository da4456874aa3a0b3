using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    /// <summary>
    /// Configuration for LoginUserPCClientSettings entity.
    /// Maps to the tblLoginUserPCClientSettings table in the database.
    /// </summary>
    internal class LoginUserPCClientSettingsConfiguration : IEntityMappingConfiguration<LoginUserPCClientSettings>
    {
        /// <summary>
        /// Configures the LoginUserPCClientSettings entity mapping.
        /// </summary>
        public void Map(EntityTypeBuilder<LoginUserPCClientSettings> modelBuilder)
        {
            // Id is the single-column key, so a user can hold any number of settings rows.
            modelBuilder.HasKey(m => m.Id);

            modelBuilder.Property(m => m.Id)
                .HasColumnName("ID");

            modelBuilder.Property(m => m.LoginUserId)
                .HasColumnName("LoginUserID");

            // The settings are kept as one text column, and this mapping does not parse them.
            modelBuilder.Property(m => m.SettingsText)
                .HasColumnName("SettingsText");

            // Foreign key relationship to LoginUser
            // Multiple PC settings can belong to one login user
            modelBuilder
                .HasOne(m => m.LoginUser)
                .WithMany(m => m.LoginUserPCClientSetting)
                .HasForeignKey(m => m.LoginUserId);

            // Without this call, EF would derive the table name from the entity or DbSet and miss
            // the existing table.
            modelBuilder.ToTable("tblLoginUserPCClientSettings");
        }
    }
}
