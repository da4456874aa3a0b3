/*
 * Maps SeatStatus to tblSitzStatus, where each row holds a color code, a status name and a
 * SitzStatus value.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class SeatStatusConfiguration : IEntityMappingConfiguration<SeatStatus>
{
    public void Map(EntityTypeBuilder<SeatStatus> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        modelBuilder.Property(m => m.Color).HasColumnName("ColorCode");
        // The column is spelled SitztStatus while the property is SitzStatus, and the mapping
        // string must match the database column exactly.
        modelBuilder.Property(m => m.SitzStatus).HasColumnName("SitztStatus");
        modelBuilder.Property(m => m.StatusName).HasColumnName("Status");
        modelBuilder.ToTable("tblSitzStatus");
    }
}
