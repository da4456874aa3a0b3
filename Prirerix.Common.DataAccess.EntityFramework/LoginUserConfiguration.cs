/*
 * Maps the LoginUser entity onto the tblLoginUser table. Map takes the EF Core builder for that
 * type, sets Id as the key, and renames each scalar property to its database column. It then
 * declares one reference to Address and four collections whose foreign key is LoginUserId on the
 * child row. Several of these relationships are also configured from the child side in the other
 * mapping classes, so both declarations must name the same navigations and keys or EF Core will
 * report conflicting relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class LoginUserConfiguration : IEntityMappingConfiguration<LoginUser>
    {
        public void Map(EntityTypeBuilder<LoginUser> builder)
        {
            // Primary Key
            builder.HasKey(m => m.Id);

            builder.Property(m => m.Id)
                .HasColumnName("ID");

            builder.Property(m => m.AddressId)
                .HasColumnName("AddressID");
            
            // Username is stored in the column named Benutzername, so raw SQL against this table
            // must use that name.
            builder.Property(m => m.Username)
                .HasColumnName("Benutzername");

            builder.Property(m => m.PasswordHash)
                .HasColumnName("PasswordHash");

            builder.Property(m => m.PrirerixPasswordHash)
                .HasColumnName("PrirerixPasswordHash");

            builder.Property(m => m.IsActive)
                .HasColumnName("Active");

            builder.Property(m => m.IpAddress)
                .HasColumnName("IpAddress");

            builder.Property(m => m.DateCreated)
                .HasColumnName("DateCreated");

            builder.Property(m => m.PasswordResetToken)
                .HasColumnName("PasswordResetToken");

            builder.Property(m => m.PasswordResetTokenExpiresAt)
                .HasColumnName("PasswordResetTokenExpiresAt");

            builder.Property(m => m.SmsLoginToken)
                .HasColumnName("SMSLoginToken");

            builder.Property(m => m.SmsLoginTokenExpiresAt)
                .HasColumnName("SMSLoginTokenExpiresAt");

            builder.Property(m => m.LastLogin)
                .HasColumnName("LastLogin");

            builder.Property(m => m.ModifiedBy)
                .HasColumnName("ModifiedBy");

            builder.Property(m => m.ModifiedDate)
                .HasColumnName("DateModified");

            builder.Property(m => m.MfaSecretKey)
                .HasColumnName("MfaSecretKey");

            builder.Property(m => m.IsMfaEnabled)
                .HasColumnName("IsMfaEnabled");

            builder.Property(m => m.SmsMobileToken)
                .HasColumnName("SmsMobileToken");

            builder.Property(m => m.SmsMobileTokenExpiresAt)
                .HasColumnName("SmsMobileTokenExpiresAt");

            // The column string here is ValidatonCode, unlike ValidationCodeExpiresAt below. It
            // must match the database column exactly, or queries that read this property fail.
            builder.Property(m => m.ValidationCode)
                .HasColumnName("ValidatonCode");
            
            builder.Property(m => m.ValidationCodeExpiresAt)
                .HasColumnName("ValidationCodeExpiresAt");

            // AddressId is the foreign key into Address, and the inverse collection
            // Address.LoginUsers lets one address hold many login users. Whether the relationship
            // is required follows from the nullability of AddressId's CLR type.
            builder
                .HasOne(m => m.Address)
                .WithMany(a => a.LoginUsers)
                .HasForeignKey(m => m.AddressId);

            // Each collection below is the principal side of a one-to-many relationship keyed by
            // LoginUserId on the child row. LoginUserRightConfiguration and
            // LoginUserTenantConfiguration declare the rights and tenants pairs again from the
            // dependent side.
            builder
                .HasMany(m => m.LoginUserRights)
                .WithOne(lur => lur.LoginUser)
                .HasForeignKey(lur => lur.LoginUserId);
            
            builder
                .HasMany(m => m.LoginUserTenants)
                .WithOne(lut => lut.LoginUser)
                .HasForeignKey(lut => lut.LoginUserId);

            builder
                .HasMany(m => m.LoginUserApiKeys)
                .WithOne(luk => luk.LoginUser)
                .HasForeignKey(luk => luk.LoginUserId);

            builder
                .HasMany(m => m.LoginUserApiClients)
                .WithOne(luc => luc.LoginUser)
                .HasForeignKey(luc => luc.LoginUserId);

            builder.ToTable("tblLoginUser");
        }
    }
}
