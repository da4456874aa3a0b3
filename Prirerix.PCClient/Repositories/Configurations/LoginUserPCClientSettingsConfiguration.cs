/*
 * Maps LoginUserPCClientSettings with an Id key and a unique index on LoginUserId, so the database
 * holds at most one settings row per login user.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LoginUserPCClientSettingsConfiguration : IEntityMappingConfiguration<LoginUserPCClientSettings>
{
    public void Map(EntityTypeBuilder<LoginUserPCClientSettings> builder)
    {
        builder.HasKey(m => m.Id);

        // Saving a second row with a LoginUserId that is already stored fails on the unique index.
        builder.HasIndex(m => m.LoginUserId)
            .IsUnique();
    }
}
