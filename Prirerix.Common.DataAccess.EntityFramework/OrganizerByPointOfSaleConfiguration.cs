/*
 * Maps OrganizerByPointOfSale to table tblPosVerkauftVeranstalter, where each row links one point
 * of sale to one organizer through two one-to-many relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    public class OrganizerByPointOfSaleConfiguration : IEntityMappingConfiguration<OrganizerByPointOfSale>
    {
        public void Map(EntityTypeBuilder<OrganizerByPointOfSale> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            // Unlike the property names, these column names must match the table exactly.
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.PointOfSaleId).HasColumnName("PosId");
            modelBuilder.Property(m => m.OrganizerId).HasColumnName("VeranstalterID");

            // A point of sale lists its rows in OrganizerByPointOfSales, joined through
            // PointOfSaleId.
            modelBuilder.HasOne(opos => opos.PointOfSale)
                .WithMany(pos => pos.OrganizerByPointOfSales)
                .HasForeignKey(opos => opos.PointOfSaleId);

            // An organizer lists its rows in OrganizerByPointOfSales, joined through OrganizerId.
            modelBuilder.HasOne(opos => opos.Organizer)
                .WithMany(o => o.OrganizerByPointOfSales)
                .HasForeignKey(opos => opos.OrganizerId);

            modelBuilder.ToTable("tblPosVerkauftVeranstalter");
        }
    }
}
