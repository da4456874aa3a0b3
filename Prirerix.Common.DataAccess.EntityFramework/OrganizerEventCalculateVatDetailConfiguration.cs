/*
 * Maps the VAT detail entity onto table tblOrganizerEventCalculateVatDetail and links each row to
 * a parent calculation that holds many details in its OrganizerEventCalculateVatDetails
 * collection.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class OrganizerEventCalculateVatDetailConfiguration : IEntityMappingConfiguration<OrganizerEventCalculateVatDetail>
{
    public void Map(EntityTypeBuilder<OrganizerEventCalculateVatDetail> modelBuilder)
    {
        // Id gets no HasColumnName call, so EF Core's convention names its column after the
        // property.
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.CalculationId).HasColumnName("CalculationId");
        modelBuilder.Property(m => m.VatPercentage).HasColumnName("VatPercentage");
        modelBuilder.Property(m => m.TicketCount).HasColumnName("TicketCount");
        modelBuilder.Property(m => m.TotalVatAmount).HasColumnName("TotalVatAmount");
        modelBuilder.Property(m => m.TotalTicketPrice).HasColumnName("TotalTicketPrice");
        modelBuilder.Property(m => m.TotalOverhead).HasColumnName("TotalOverhead");
        modelBuilder.Property(m => m.TotalOverheadVat).HasColumnName("TotalOverheadVat");

        // CalculationId, mapped above, serves as the foreign key of this one-to-many link, so EF
        // Core keeps it and the navigation in step when saving.
        modelBuilder.HasOne(ed => ed.OrganizerEventCalculate)
                    .WithMany(ec => ec.OrganizerEventCalculateVatDetails)
                    .HasForeignKey(ed => ed.CalculationId);

        modelBuilder.ToTable("tblOrganizerEventCalculateVatDetail");
    }
}
