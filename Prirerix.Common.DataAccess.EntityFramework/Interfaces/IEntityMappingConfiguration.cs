/*
 * Defines a per-entity hook that applies EF Core mapping rules to an EntityTypeBuilder.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces
{
    public interface IEntityMappingConfiguration<T> where T : class
    {
        void Map(EntityTypeBuilder<T> builder);
    }
}
