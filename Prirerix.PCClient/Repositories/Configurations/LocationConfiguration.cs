/*
 * Maps Location with Id as its primary key and no value generation by EF Core, so the application
 * supplies the Id of each Location it inserts.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Repositories.Configurations;

public class LocationConfiguration : IEntityMappingConfiguration<Location>
{
    public void Map(EntityTypeBuilder<Location> builder)
    {
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Id)
            .ValueGeneratedNever();
    }
}
