/*
 * Maps the Zone entity onto the tblZone table for EF Core. Map sets the key, pins each property to
 * a named column, and ties Zone to its Rows through Row.ZoneId. It works only on the builder it is
 * given and keeps no state of its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	/// <summary>
	/// Declared without an access modifier, so the class is internal and only code in this assembly
	/// can apply this mapping.
	/// </summary>
	class ZoneConfiguration : IEntityMappingConfiguration<Zone>
	{
        /// <summary>
        /// Each fluent call records its setting on the builder, so the builders these calls return
        /// do not need to be kept.
        /// </summary>
        public void Map(EntityTypeBuilder<Zone> modelBuilder)
        {
            // Id is the primary key, and Row.ZoneId and ZonemapShapeZone.ZoneId both refer to it
            // as foreign keys.
            modelBuilder
                .HasKey(m => m.Id);

            // The column is upper-case ID while the property is Id, so this mapping has to stay
            // explicit.
            modelBuilder
                .Property(m => m.Id)
                .HasColumnName("ID");

            // ZoneMapID is also the foreign key that ZoneMapConfiguration uses for its
            // ZoneMap-to-Zones relationship.
            modelBuilder
                .Property(m => m.ZoneMapId)
                .HasColumnName("ZoneMapID");

            // From here on, most column names equal the property names, which EF Core would also
            // choose by default. The explicit calls keep the old column name in place if a
            // property is later renamed.
            modelBuilder
                .Property(m => m.ZonePosX1)
                .HasColumnName("ZonePosX1");

            modelBuilder
                .Property(m => m.ZonePosY1)
                .HasColumnName("ZonePosY1");

            modelBuilder
                .Property(m => m.ZonePosX2)
                .HasColumnName("ZonePosX2");

            modelBuilder
                .Property(m => m.ZonePosY2)
                .HasColumnName("ZonePosY2");

            modelBuilder
                .Property(m => m.ZoneName)
                .HasColumnName("ZoneName");

            modelBuilder
                .Property(m => m.CoordinatesFlag)
                .HasColumnName("CoordinatesFlag");

            modelBuilder
                .Property(m => m.StageX)
                .HasColumnName("StageX");

            modelBuilder
                .Property(m => m.StageY)
                .HasColumnName("StageY");

            modelBuilder
                .Property(m => m.StageWidth)
                .HasColumnName("StageWidth");

            modelBuilder
                .Property(m => m.StageHeight)
                .HasColumnName("StageHeight");

            // Orientation is stored in the column Ausrichtung, one of the few places in this
            // mapping where the property and column names differ.
            modelBuilder
                .Property(m => m.Orientation)
                .HasColumnName("Ausrichtung");

            modelBuilder
                .Property(m => m.ShowRownumbers)
                .HasColumnName("ShowRownumbers");

            modelBuilder
                .Property(m => m.ShowSeatnumbers)
                .HasColumnName("ShowSeatnumbers");

            modelBuilder
                .Property(m => m.StageTitle)
                .HasColumnName("StageTitle");

            modelBuilder
                .Property(m => m.TypeOfZone)
                .HasColumnName("TypeOfZone");

            modelBuilder
                .Property(m => m.IsDefaultZone)
                .HasColumnName("IsDefaultZone");

            modelBuilder
                .Property(m => m.Inactive)
                .HasColumnName("Inactive");

            modelBuilder
                .Property(m => m.BackgroundImage)
                .HasColumnName("BackgroundImage");

            modelBuilder
                .Property(m => m.BackgroundImageX)
                .HasColumnName("BackgroundImageX");

            modelBuilder
                .Property(m => m.BackgroundImageY)
                .HasColumnName("BackgroundImageY");

            modelBuilder
                .Property(m => m.BackgroundImageHeight)
                .HasColumnName("BackgroundImageHeight");

            modelBuilder
                .Property(m => m.BackgroundImageWidth)
                .HasColumnName("BackgroundImageWidth");

            modelBuilder
                .Property(m => m.IsVisibleInZoneSelection)
                .HasColumnName("IsVisibleInZoneSelection");

            modelBuilder
                .Property(m => m.HideUnavailableSeats)
                .HasColumnName("HideUnavailableSeats");

            modelBuilder
                .Property(m => m.IsMigrated)
                .HasColumnName("IsMigrated");

            modelBuilder
                .Property(m => m.SortOrder)
                .HasColumnName("SortOrder");

            // Relationship: Row one-to-many (Zone → Rows, FK: Row.ZoneId)
            // Configured inside Zone so the foreign key lives on Row, not on Zone.
            modelBuilder
                .HasMany(z => z.Rows)
                .WithOne()
                .HasForeignKey(r => r.ZoneId);

            // Without this call, the table name would come from EF Core conventions instead of
            // tblZone.
            modelBuilder.ToTable("tblZone");
        }
    }
}
