/*
 * Maps RegionInfo onto tblRegionsInfo with explicit column names and ties each record to one
 * parent Region through FK_Region.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class RegionInfoConfiguration : IEntityMappingConfiguration<RegionInfo>
    {
        #region Implementation of IEntityMappingConfiguration<RegionInfo>

        /// <summary>
        /// The relationship configured below is required, so every RegionInfo needs an existing
        /// Region, and EF Core then cascades deletes of a Region to its RegionInfos by default.
        /// </summary>
        public void Map(EntityTypeBuilder<RegionInfo> modelBuilder)
        {
            // Table and Properties
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.FK_Region).HasColumnName("FK_Region");
            modelBuilder.Property(m => m.FK_Language).HasColumnName("FK_Language");
            modelBuilder.Property(m => m.Title).HasColumnName("Title");
            modelBuilder.Property(m => m.PhoneHotlineNotes).HasColumnName("PhoneHotlineNotes");
            modelBuilder.Property(m => m.PhoneHotlineNotes2).HasColumnName("PhoneHotlineNotes2");
            // dependancies
            modelBuilder.HasOne(e => e.Region).WithMany(e => e.RegionInfos).HasForeignKey(e => e.FK_Region).IsRequired();
            // Fixing the table name keeps it independent of the class or set name.
            modelBuilder.ToTable("tblRegionsInfo");
        }

        #endregion
    }
}
