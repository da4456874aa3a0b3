/*
 * Maps LoginUser with Id as the primary key; EF Core generates no value for it, so the code that
 * creates each user must set its Id.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LoginUserConfiguration : IEntityMappingConfiguration<LoginUser>
{
    public void Map(EntityTypeBuilder<LoginUser> builder)
    {
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Id)
            .ValueGeneratedNever();
    }
}
