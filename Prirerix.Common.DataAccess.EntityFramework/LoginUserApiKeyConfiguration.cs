/*
 * Maps LoginUserApiKey onto tblLoginUserAPIKey in the same shape as the API client mapping. It
 * sets an ID key and named columns, and links each row to one LoginUser through LoginUserId, which
 * fills that user's LoginUserApiKeys.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LoginUserApiKeyConfiguration : IEntityMappingConfiguration<LoginUserApiKey>
    {

        public void Map(EntityTypeBuilder<LoginUserApiKey> builder)
        {
            //Primary Key
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");

            //Properties
            builder.Property(m => m.LoginUserId).HasColumnName("LoginUserID");


            // "AppID", "APIKey" and the table name are sent to the database exactly as written.
            // Their casing differs from the property names, and they must match the existing
            // table.
            builder.Property(m => m.AppId).HasColumnName("AppID");
            builder.Property(m => m.ApiKey).HasColumnName("APIKey");

            builder.Property(m => m.DateCreated).HasColumnName("DateCreated");
            builder.Property(m => m.Active).HasColumnName("Active");

            //Relationships
            builder.HasOne(m => m.LoginUser)
                .WithMany(lu => lu.LoginUserApiKeys)
                .HasForeignKey(m => m.LoginUserId);


            builder.ToTable("tblLoginUserAPIKey");

        }
    }
}
