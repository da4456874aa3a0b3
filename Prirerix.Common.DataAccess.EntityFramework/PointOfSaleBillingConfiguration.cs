/*
 * Maps PointOfSaleBilling onto tblPosAbrechnung, where many columns carry German names that differ
 * from the English properties. It also ties each billing to a PointOfSaleBillingGroup through
 * GroupId and to a point of sale through PosId. Both relations are many-to-one, so one group or
 * one point of sale gathers many billings in its PointOfSaleBillings collection.
 */
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

internal class PointOfSaleBillingConfiguration : IEntityMappingConfiguration<PointOfSaleBilling>
{
    public void Map(EntityTypeBuilder<PointOfSaleBilling> modelBuilder)
    {
        modelBuilder.HasKey(m => m.Id);

        modelBuilder.Property(m => m.Id).HasColumnName("ID");
        // Column names are spelled out because they do not follow the property names. For example,
        // InvoiceNr is read from Rechnungsnr and FromDate from PeriodeVon.
        modelBuilder.Property(m => m.InvoiceNr).HasColumnName("Rechnungsnr");
        modelBuilder.Property(m => m.PosId).HasColumnName("PosID");
        modelBuilder.Property(m => m.ReferenceNr).HasColumnName("Referenznummer");
        modelBuilder.Property(m => m.Date).HasColumnName("Datum");
        modelBuilder.Property(m => m.FromDate).HasColumnName("PeriodeVon");
        modelBuilder.Property(m => m.ToDate).HasColumnName("PeriodeBis");
        modelBuilder.Property(m => m.TotalGross).HasColumnName("TotalBrutto");
        modelBuilder.Property(m => m.TotalNet).HasColumnName("TotalNetto");
        modelBuilder.Property(m => m.InvoiceText).HasColumnName("Rechnungstext");
        modelBuilder.Property(m => m.MargeValue).HasColumnName("MargeWert");
        modelBuilder.Property(m => m.Marge).HasColumnName("Marge");
        modelBuilder.Property(m => m.VAT).HasColumnName("Mwst");
        modelBuilder.Property(m => m.PrintedAt).HasColumnName("GedrucktAm");
        modelBuilder.Property(m => m.Canceled).HasColumnName("Storniert");
        modelBuilder.Property(m => m.CancelDate).HasColumnName("Stornierungsdatum");
        modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
        modelBuilder.Property(m => m.GroupId).HasColumnName("GroupId");
        modelBuilder.Property(m => m.InsuranceCollected).HasColumnName("InsuranceCollected");
        modelBuilder.Property(m => m.ComissionOnInsurance).HasColumnName("CommissionOnInsurance");

        // GroupId on the billing refers to a group's key. PointOfSaleBillingGroupConfiguration
        // declares no relation of its own, so the link between billings and groups is defined only
        // here.
        modelBuilder.HasOne(m => m.Group)
            .WithMany(pbg => pbg.PointOfSaleBillings)
            .HasForeignKey(m => m.GroupId);

        // This is a second, independent many-to-one link. PosId refers to the point of sale, whose
        // PointOfSaleBillings collection lists these billings.
        modelBuilder.HasOne(m => m.PointOfSale)
            .WithMany(pbg => pbg.PointOfSaleBillings)
            .HasForeignKey(m => m.PosId);

        modelBuilder.ToTable("tblPosAbrechnung");
    }
}
