/*
 * Maps the OrganizerEventCalculate entity onto the table tblVeranstalterEventCalculate for Entity
 * Framework Core. Map receives the entity's EntityTypeBuilder and sets the key, a column name for
 * each listed property, the link to the owning Event and the table name. Most column names differ
 * from the property names, so each HasColumnName call is what ties a C# property to its stored
 * column. Each string must match the existing table's column exactly, or reads and writes fail at
 * run time against that schema.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations;

/// <summary>
/// Internal, so the mapping can only be used inside this assembly; it fulfils
/// IEntityMappingConfiguration for exactly one entity type.
/// </summary>
internal class OrganizerEventCalculateConfiguration : IEntityMappingConfiguration<OrganizerEventCalculate>
{
    /// <summary>
    /// Only configures the builder it is given and returns nothing, so it has an effect only when
    /// called while the model is being built.
    /// </summary>
    public void Map(EntityTypeBuilder<OrganizerEventCalculate> modelBuilder)
    {
        // Id has no HasColumnName call, so its column keeps the conventional name Id.
        modelBuilder.HasKey(m => m.Id);
        // EventId is stored in EventID; the relationship configured below reuses this property as
        // its foreign key, so the key column is EventID as well.
        modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
        // From here on, queries on a property are translated to its mapped column. For example, a
        // filter on TotalSellAmount becomes SQL on Gesamtverkaufe.
        modelBuilder.Property(m => m.TotalSellAmount).HasColumnName("Gesamtverkaufe");
        modelBuilder.Property(m => m.OrganizerShareAmount).HasColumnName("AnteilVeranstalter");
        modelBuilder.Property(m => m.InternetShareAmount).HasColumnName("AnteilInternet");
        modelBuilder.Property(m => m.CallcenterShareAmount).HasColumnName("AnteilCallcenter");
        modelBuilder.Property(m => m.POSShareAmount).HasColumnName("AnteilPOS");
        modelBuilder.Property(m => m.TotalNoOfSale).HasColumnName("GesamtverkaufeAnzahl");
        // The link comes only from this pairing, not from any likeness of names, so the column is
        // not TotalNoOfZeroValuesTickets; renaming the property keeps the mapping, but changing
        // the string points it at another column.
        modelBuilder.Property(m => m.TotalNoOfZeroValuesTickets).HasColumnName("AnteilVeranstalterAnzahl");
        modelBuilder.Property(m => m.TotalNoOfInternetShare).HasColumnName("AnteilInternetAnzahl");
        modelBuilder.Property(m => m.TotalNoOfCallCenterShare).HasColumnName("AnteilCallcenterAnzahl");
        modelBuilder.Property(m => m.TotalNoOfPOSShare).HasColumnName("AnteilPOSAnzahl");
        modelBuilder.Property(m => m.NotPaidTickets).HasColumnName("Nichtbezahltetickets");
        // Several properties such as this one map to a column with the same name; the explicit
        // call gives the same name EF Core would choose by convention.
        modelBuilder.Property(m => m.Modified).HasColumnName("Modified");
        modelBuilder.Property(m => m.AlreadyPaid).HasColumnName("AlreadyPaid");
        // The _Paid columns pair with the amounts and counts above one for one; each property is
        // mapped separately, so adding a share means adding both calls.
        modelBuilder.Property(m => m.TotalSalePaid).HasColumnName("Gesamtverkaufe_Paid");
        modelBuilder.Property(m => m.Organizer_PaidShare).HasColumnName("AnteilVeranstalter_Paid");
        modelBuilder.Property(m => m.Internet_PaidShare).HasColumnName("AnteilInternet_Paid");
        modelBuilder.Property(m => m.Callcenter_PaidShare).HasColumnName("AnteilCallcenter_Paid");
        modelBuilder.Property(m => m.POS_PaidShare).HasColumnName("AnteilPOS_Paid");
        modelBuilder.Property(m => m.TotalNoOfSale_Paid).HasColumnName("GesamtverkaufeAnzahl_Paid");
        modelBuilder.Property(m => m.TotalNoOfOrganizerShare_Paid).HasColumnName("AnteilVeranstalterAnzahl_Paid");
        modelBuilder.Property(m => m.TotalNoOfInternetShare_Paid).HasColumnName("AnteilInternetAnzahl_Paid");
        modelBuilder.Property(m => m.TotalNoOfCallCenterShare_Paid).HasColumnName("AnteilCallcenterAnzahl_Paid");
        modelBuilder.Property(m => m.TotalNoOfPOSShare_Paid).HasColumnName("AnteilPOSAnzahl_Paid");
        modelBuilder.Property(m => m.OrganizerPOS_Share).HasColumnName("AnteilVeranstalterPOS");
        modelBuilder.Property(m => m.TotalNoOfOrganizerPOS_Share).HasColumnName("AnteilVeranstalterPOSAnzahl");
        modelBuilder.Property(m => m.OrganizerPOS_PaidShare).HasColumnName("AnteilVeranstalterPOS_Paid");
        modelBuilder.Property(m => m.TotalNoOfOrganizerPOSShare_Paid).HasColumnName("AnteilVeranstalterPOSAnzahl_Paid");
        modelBuilder.Property(m => m.CalculationCounter).HasColumnName("CalculationCounter");
        modelBuilder.Property(m => m.CalculateVATOnCommission).HasColumnName("CalculateVATOnCommission");
        modelBuilder.Property(m => m.PaymentAccount).HasColumnName("PaymentAccount");
        modelBuilder.Property(m => m.OrganizerShareNonzeroNumber).HasColumnName("AnteilVeranstalterNonzeroAnzahl");
        modelBuilder.Property(m => m.OrganizerPOSShareNonzeroNumber).HasColumnName("AnteilVeranstalterPOSNonzeroAnzahl");
        modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
        modelBuilder.Property(m => m.CalculationStatus).HasColumnName("CalculationStatus");
        modelBuilder.Property(m => m.NoOfReservationShare).HasColumnName("AnteilReservationAnzahl");
        modelBuilder.Property(m => m.NoOfReservationNonZeroShare).HasColumnName("AnteilReservationNonzeroAnzahl");
        modelBuilder.Property(m => m.IsEventAlreadyPaid).HasColumnName("IsEventAlreadyPaid");
        // The string is used as written, so it has to stay identical to the column in the database
        // even where it is spelled differently from the property.
        modelBuilder.Property(m => m.VatRateOnCommission).HasColumnName("VatRateOnCommision");
        modelBuilder.Property(m => m.DevonOrderPOSShare).HasColumnName("AnteilDevonVeranstalterPOS");
        modelBuilder.Property(m => m.NoOfDevonOrderPOSShare).HasColumnName("AnteilDevonVeranstalterPOSAnzahl");
        modelBuilder.Property(m => m.DevonOrderPOS_PaidShare).HasColumnName("AnteilDevonVeranstalterPOS_Paid");
        modelBuilder.Property(m => m.NoOfDevonOrderPOS_PaidShare).HasColumnName("AnteilDevonVeranstalterPOSAnzahl_Paid");
        modelBuilder.Property(m => m.Version).HasColumnName("Version");
        modelBuilder.Property(m => m.ConfirmedDate).HasColumnName("ConfirmedDate");
        modelBuilder.Property(m => m.ConfirmedBy).HasColumnName("ConfirmedBy");
        modelBuilder.Property(m => m.AdditionalInfo).HasColumnName("AdditionalInfo");
        modelBuilder.Property(m => m.FreezedBy).HasColumnName("FreezedBy");
        modelBuilder.Property(m => m.FreezedDate).HasColumnName("FreezedDate");
        modelBuilder.Property(m => m.ClearedBy).HasColumnName("ClearedBy");
        modelBuilder.Property(m => m.ClearedDate).HasColumnName("ClearedDate");
        modelBuilder.Property(m => m.AlreadyBilled).HasColumnName("AlreadyBilled");
        modelBuilder.Property(m => m.CreatedDate).HasColumnName("CreatedDate");
        modelBuilder.Property(m => m.TotalVoucherAmount).HasColumnName("TotalVoucherAmount");
        // The external API and experience bank groups each map an amount, zero-value and
        // nonzero-value ticket counts, and paid amount and tickets, with names taken over
        // unchanged.
        modelBuilder.Property(m => m.ShareExtAPIAmount).HasColumnName("ShareExtAPIAmount");
        modelBuilder.Property(m => m.ShareExtAPIZeroValueTickets).HasColumnName("ShareExtAPIZeroValueTickets");
        modelBuilder.Property(m => m.ShareExtAPINonzeroValueTickets).HasColumnName("ShareExtAPINonzeroValueTickets");
        modelBuilder.Property(m => m.ShareExtAPIPaidAmount).HasColumnName("ShareExtAPI_PaidAmount");
        modelBuilder.Property(m => m.ShareExtAPIPaidTickets).HasColumnName("ShareExtAPI_PaidTickets");
        modelBuilder.Property(m => m.ShareExperienceBankAmount).HasColumnName("ShareExperienceBankAmount");
        modelBuilder.Property(m => m.ShareExperienceBankZeroValueTickets).HasColumnName("ShareExperienceBankZeroValueTickets");
        modelBuilder.Property(m => m.ShareExperienceBankNonzeroValueTickets).HasColumnName("ShareExperienceBankNonzeroValueTickets");
        modelBuilder.Property(m => m.ShareExperienceBankPaidAmount).HasColumnName("ShareExperienceBankPaidAmount");
        modelBuilder.Property(m => m.ShareExperienceBankPaidTickets).HasColumnName("ShareExperienceBankPaidTickets");
        // The VAT figures are kept per channel in their own columns, separate from the share
        // amounts above.
        modelBuilder.Property(m => m.TotalTicketsVAT).HasColumnName("TotalTicketsVAT");
        modelBuilder.Property(m => m.OrganizerTicketsVAT).HasColumnName("OrganizerTicketsVAT");
        modelBuilder.Property(m => m.OrganizerPOSTicketsVAT).HasColumnName("OrganizerPOSTicketsVAT");
        modelBuilder.Property(m => m.ExternalAPITicketsVAT).HasColumnName("ExternalAPITicketsVAT");
        modelBuilder.Property(m => m.ExperienceBankTicketsVAT).HasColumnName("ExperienceBankTicketsVAT");

        // Each row belongs to one Event, and that Event lists its rows in
        // OrganizerEventCalculates. HasForeignKey reuses EventId instead of letting EF Core create
        // a shadow key column.
        modelBuilder.HasOne(m => m.Event)
            .WithMany(e => e.OrganizerEventCalculates)
            .HasForeignKey(oec => oec.EventId);
        
        // Without this call EF Core would name the table by convention, which is not
        // tblVeranstalterEventCalculate, and every query would target a table of the wrong name.
        modelBuilder.ToTable("tblVeranstalterEventCalculate");
    }
}
