/*
 * Maps the OrganizerEventCalculateDetail entity onto the tblVeranstalterEventCalculateDetail table
 * with EF Core's fluent API. Map sets the key, gives each property an explicit column name, and
 * ties every detail row to its parent OrganizerEventCalculate.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    internal class OrganizerEventCalculateDetailConfiguration : IEntityMappingConfiguration<OrganizerEventCalculateDetail>
    {
        public void Map(EntityTypeBuilder<OrganizerEventCalculateDetail> modelBuilder)
        {
            // Id gets no HasColumnName call, so EF Core's naming convention gives its column the
            // property's name, Id.
            modelBuilder.HasKey(m => m.Id);
            // The property name and the column name differ here, so renaming either one without
            // the other breaks reads and writes of this value.
            modelBuilder.Property(m => m.OrganizerEventCalculateId).HasColumnName("VeranstalterEventCalculateID");
            modelBuilder.Property(m => m.ReportListOrder).HasColumnName("ReportListOrder");
            modelBuilder.Property(m => m.VECSlab).HasColumnName("VECSlab");
            modelBuilder.Property(m => m.CalculationRate).HasColumnName("CalculationRate");
            modelBuilder.Property(m => m.Tickets).HasColumnName("Tickets");
            modelBuilder.Property(m => m.Amount).HasColumnName("Amount");
            modelBuilder.Property(m => m.Total).HasColumnName("Total");
            modelBuilder.Property(m => m.Sum).HasColumnName("Sum");
            modelBuilder.Property(m => m.CalculationChannel).HasColumnName("CalculationChannel");
            modelBuilder.Property(m => m.OverheadAmount).HasColumnName("OverheadAmount");
            modelBuilder.Property(m => m.OverheadVATAmount).HasColumnName("OverheadVATAmount");
            modelBuilder.Property(m => m.OverheadTicketCount).HasColumnName("OverheadTicketCount");
            modelBuilder.Property(m => m.AppliedMinimumFee).HasColumnName("AppliedMinimumFee");

            // Each detail belongs to one OrganizerEventCalculate and is listed in that parent's
            // OrganizerEventCalculateDetails collection. The link uses OrganizerEventCalculateId,
            // so the VeranstalterEventCalculateID column mapped above serves as the foreign key.
            modelBuilder.HasOne(ed => ed.OrganizerEventCalculate)
                        .WithMany(ec => ec.OrganizerEventCalculateDetails)
                        .HasForeignKey(ed => ed.OrganizerEventCalculateId);

            modelBuilder.ToTable("tblVeranstalterEventCalculateDetail");
        }
    }
}
