/*
 * Maps the Right entity onto tblRights and links it to its LoginUserRights, each of which points
 * back to one Right through RightId.
 */
using System.ComponentModel;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class RightConfiguration : IEntityMappingConfiguration<Right>
    {
        #region Implementation of IEntityMappingConfiguration<Right>

        public void Map(EntityTypeBuilder<Right> modelBuilder)
        {
            // Table and Properties
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.Description).HasColumnName("Description");
            modelBuilder.Property(m => m.RightsGroupId).HasColumnName("RightsGroupID");
            // ParentRightId and RightsGroupId are mapped as plain columns only; no relationship to
            // a parent Right or a RightGroup is configured here.
            modelBuilder.Property(m => m.ParentRightId).HasColumnName("ParentRightId");
            modelBuilder.Property(m => m.SortOrder).HasColumnName("SortOrder");
            modelBuilder.Property(m => m.IsActive).HasColumnName("IsActive");
            // dependancies
            modelBuilder.HasMany(r => r.LoginUserRights)
                .WithOne(lur => lur.Right)
                .HasForeignKey(lur => lur.RightId);

            // Fixing the table name keeps it separate from the class name Right.
            modelBuilder.ToTable("tblRights");
        }

        #endregion
    }
}
