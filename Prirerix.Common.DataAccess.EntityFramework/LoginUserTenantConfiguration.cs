/*
 * Maps LoginUserTenant, the join row in tblLoginUserTenant that assigns a login user to a tenant.
 * Id is the key, and LoginUserId and TenantId each point to a principal whose LoginUserTenants
 * collection lists these rows. This lets one user belong to many tenants and one tenant hold many
 * users.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class LoginUserTenantConfiguration : IEntityMappingConfiguration<LoginUserTenant>
    {
        public void Map(EntityTypeBuilder<LoginUserTenant> builder)
        {
            // Primary Key
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id)
                .HasColumnName("ID");

            builder.Property(m => m.LoginUserId)
                .HasColumnName("LoginUserID");

            builder.Property(m => m.TenantId)
                .HasColumnName("TenantID");
            
            builder
                .HasOne(e => e.LoginUser)
                .WithMany(o => o.LoginUserTenants)
                .HasForeignKey(e => e.LoginUserId);
            
            builder
                .HasOne(e => e.Tenant)
                .WithMany(o => o.LoginUserTenants)
                .HasForeignKey(e => e.TenantId);

            builder.ToTable("tblLoginUserTenant");
        }
    }
}
