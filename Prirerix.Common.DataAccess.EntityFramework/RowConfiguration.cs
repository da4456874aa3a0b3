/*
 * Maps Row onto tblReihe, placing each row in one Zone through ZoneId and holding a collection of
 * Seats that reference it through RowId.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;


namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class RowConfiguration : IEntityMappingConfiguration<Row>
    {
        #region Implementation of IEntityMappingConfiguration<Row>

        public void Map(EntityTypeBuilder<Row> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.ZoneId).HasColumnName("ZoneId");
            // Property and column names differ for RowName and RowNr, so renaming either side
            // needs the string here changed too.
            modelBuilder.Property(m => m.RowName).HasColumnName("ReiheName");
            modelBuilder.Property(m => m.RowNr).HasColumnName("ReiheNr");
            modelBuilder.Property(m => m.ContinuousSeatSelection).HasColumnName("ContinuousSeatSelection");
            modelBuilder.HasOne(m => m.Zone).WithMany(z => z.Rows).HasForeignKey(m => m.ZoneId);
            // WithOne() without an argument means a seat has no navigation back to its Row; the
            // link is the seat's RowId alone.
            modelBuilder.HasMany(m => m.Seats).WithOne().HasForeignKey(m => m.RowId);
            modelBuilder.ToTable("tblReihe");
        }
        

        #endregion
    }
}
