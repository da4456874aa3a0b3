/*
 * Maps LoginUserApiClient onto tblLoginUserApiClient, giving each property its column name. Each
 * row depends on one LoginUser through LoginUserId, so a LoginUser can own many client entries,
 * reached through LoginUserApiClients.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class LoginUserApiClientConfiguration : IEntityMappingConfiguration<LoginUserApiClient>
    {
        public void Map(EntityTypeBuilder<LoginUserApiClient> builder)
        {
            //Primary Key
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id).HasColumnName("ID");

            //Properties
            builder.Property(m => m.LoginUserId).HasColumnName("LoginUserID");

            // ClientID and ClientSecret are mapped as ordinary columns. This mapping sets no
            // length, index or uniqueness for either of them.
            builder.Property(m => m.ClientId).HasColumnName("ClientID");
            builder.Property(m => m.ClientSecret).HasColumnName("ClientSecret");

            builder.Property(m => m.DateCreated).HasColumnName("DateCreated");

            //Relationships
            builder.HasOne(m => m.LoginUser)
                .WithMany(lu => lu.LoginUserApiClients)
                .HasForeignKey(m => m.LoginUserId);


            builder.ToTable("tblLoginUserApiClient");

        }
    }
}
