/*
 * Maps the OrganizerAccountTransaction entity onto tblVeranstalterAccountTransaction, giving every
 * property an explicit column name. It also links each transaction to an event, an organizer
 * account and a payment run. Map works only on the builder it receives, so the table name and
 * column strings must match the existing schema exactly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
    class OrganizerAccountTransactionConfiguration : IEntityMappingConfiguration<OrganizerAccountTransaction>
    {
        #region Public Methods

        public void Map(EntityTypeBuilder<OrganizerAccountTransaction> modelBuilder)
        {
            modelBuilder.HasKey(m => m.Id);
            modelBuilder.Property(m => m.Id).HasColumnName("ID");
            modelBuilder.Property(m => m.TransactionDate).HasColumnName("TransactionDate");
            // Several columns are named differently from their properties: CreatedDate is stored
            // in DateCreated and ModifiedDate in DateModified, and the three Is-prefixed flags map
            // to columns that don't start with Is. Renaming a property therefore changes only the
            // lambda, never the string.
            modelBuilder.Property(m => m.CreatedDate).HasColumnName("DateCreated");
            modelBuilder.Property(m => m.ModifiedDate).HasColumnName("DateModified");
            modelBuilder.Property(m => m.Remark).HasColumnName("Remark");
            modelBuilder.Property(m => m.Amount).HasColumnName("Amount");
            modelBuilder.Property(m => m.Document).HasColumnName("Document");
            modelBuilder.Property(m => m.Factor).HasColumnName("Factor");
            modelBuilder.Property(m => m.EventId).HasColumnName("EventID");
            modelBuilder.Property(m => m.TransactionType).HasColumnName("TransactionType");
            modelBuilder.Property(m => m.IsFrozen).HasColumnName("Freezed");
            modelBuilder.Property(m => m.IsCurrentBalanceDirty).HasColumnName("CurrentBalanceIsDirty");
            modelBuilder.Property(m => m.IsMarkedInEventCalculation).HasColumnName("MarkedInEventCalculation");
            modelBuilder.Property(m => m.OrganizerAccountId).HasColumnName("OrganizerAccountID");
            modelBuilder.Property(m => m.Vat).HasColumnName("VAT");
            modelBuilder.Property(m => m.CurrentBalance).HasColumnName("CurrentBalance");
            modelBuilder.Property(m => m.EventCalculationId).HasColumnName("EventCalculationID");
            modelBuilder.Property(m => m.Version).HasColumnName("Version");
            // ParentTransactionId, EventCalculationId and RevenueGroupId are configured here only
            // as plain columns, and this method declares no relationship for any of them.
            modelBuilder.Property(m => m.ParentTransactionId).HasColumnName("ParentTransactionID");
            modelBuilder.Property(m => m.RevenueGroupId).HasColumnName("RevenueGroupID");
            modelBuilder.Property(m => m.InvoiceNumber).HasColumnName("InvoiceNumber");
            modelBuilder.Property(m => m.InvoiceDate).HasColumnName("InvoiceDate");
            modelBuilder.Property(m => m.InvoiceAmount).HasColumnName("InvoiceAmount");
            modelBuilder.Property(m => m.PaymentRunId).HasColumnName("PaymentRunID");
            modelBuilder.Property(m => m.ModifiedBy).HasColumnName("ModifiedBy");
            // The three relationships below are many-to-one, each with an inverse collection on
            // the other end: Event.OrganizerAccountTransactions,
            // OrganizerAccount.OrganizerAccountTransactions and
            // PaymentRun.OrganizerAccountTransactions. Whether each one is required follows from
            // whether its foreign-key property type is nullable.
            modelBuilder.HasOne(oat => oat.Event)
                .WithMany(e => e.OrganizerAccountTransactions)
                .HasForeignKey(oat => oat.EventId);
            modelBuilder.HasOne(oat => oat.OrganizerAccount)
                .WithMany(oa => oa.OrganizerAccountTransactions)
                .HasForeignKey(oat => oat.OrganizerAccountId);
            modelBuilder.HasOne(oat => oat.PaymentRun)
                .WithMany(epm => epm.OrganizerAccountTransactions)
                .HasForeignKey(oat => oat.PaymentRunId);


            modelBuilder.ToTable("tblVeranstalterAccountTransaction");
        }

        #endregion
    }
}
