/*
 * Maps RightGroup onto tblRightsGroup with just a key and a Description column.
 */
using System.ComponentModel;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class RightGroupConfiguration : IEntityMappingConfiguration<RightGroup>
    {
        #region Implementation of IEntityMappingConfiguration<RightGroup>

        public void Map(EntityTypeBuilder<RightGroup> modelBuilder)
        {
            // Table and Properties
            modelBuilder.HasKey(m => m.Id);
            // The key column is named "ID"; Right stores its group as RightsGroupId, but no
            // relationship between the two is declared in this mapping.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Description).HasColumnName("Description");
            modelBuilder.ToTable("tblRightsGroup");
        }

        #endregion
    }
}
