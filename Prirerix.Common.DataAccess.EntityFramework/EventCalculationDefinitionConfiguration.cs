/*
 * Maps the event calculation definition entity onto the table
 * tblVeranstalterEventCalculateDefinition for Entity Framework Core. Map receives the entity's
 * EntityTypeBuilder and sets the primary key, an explicit column name for each mapped property,
 * the precision of the two amount bounds, and finally the table name.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.Configurations
{
	internal class EventCalculationDefinitionConfiguration : IEntityMappingConfiguration<EventCalculationDefinition>
	{
		public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<EventCalculationDefinition> modelBuilder)
		{
			// Id is the primary key, which EF Core uses to track, update and delete rows of this
			// entity.
			modelBuilder.HasKey(m => m.Id);
			modelBuilder.Property(m => m.FromDate).HasColumnName("FromDate");
			// The property and column names differ here, so renaming either side means keeping
			// this string in step with the database column.
			modelBuilder.Property(m => m.OrganizerId).HasColumnName("VeranstalterinfoId");
			modelBuilder.Property(m => m.EventId).HasColumnName("EventId");
			modelBuilder.Property(m => m.Currency).HasColumnName("Currency");
			// Precision 19,4 allows 15 digits before the decimal point and 4 after, so a value
			// such as 1234.5678 fits exactly.
			modelBuilder.Property(m => m.FromAmount).HasColumnName("FromAmount").HasPrecision(19, 4);
			// ToAmount uses the same precision as FromAmount, so both bounds keep the same four
			// decimal places.
			modelBuilder.Property(m => m.ToAmount).HasColumnName("ToAmount").HasPrecision(19, 4);
			// No precision is set here, unlike the two amount columns above.
			modelBuilder.Property(m => m.Commission).HasColumnName("Commission");
			modelBuilder.Property(m => m.TenantId).HasColumnName("TenantID");
			modelBuilder.Property(m => m.ClickPrice).HasColumnName("Clickprice");
			// Each payment method is mapped to its own column, and these column names spell
			// "Paymentmethod" with a lowercase m.
			modelBuilder.Property(m => m.PaymentMethodInvoice).HasColumnName("PaymentmethodInvoice");
			modelBuilder.Property(m => m.PaymentMethodEmailInvoice).HasColumnName("PaymentmethodEmailInvoice");
			modelBuilder.Property(m => m.PaymentMethodCreditcard).HasColumnName("PaymentmethodCreditcard");
			modelBuilder.Property(m => m.PaymentMethodPos).HasColumnName("PaymentmethodPos");
			modelBuilder.Property(m => m.PaymentMethodOrganizerPos).HasColumnName("PaymentmethodOrganizerPos");
			modelBuilder.Property(m => m.PaymentMethodReservation).HasColumnName("PaymentmethodReservation");
			modelBuilder.Property(m => m.PaymentMethodOrganizer).HasColumnName("PaymentmethodOrganizer");
			// The column name differs from the property name here, so this string must match the
			// database column.
			modelBuilder.Property(m => m.PaymentMethodFree).HasColumnName("PaymentmethodKostenlos");
			modelBuilder.Property(m => m.PaymentMethodVisa).HasColumnName("PaymentmethodVisa");
			modelBuilder.Property(m => m.PaymentMethodMastercard).HasColumnName("PaymentmethodMastercard");
			modelBuilder.Property(m => m.PaymentMethodAmexco).HasColumnName("PaymentmethodAmexco");
			modelBuilder.Property(m => m.PaymentMethodPostfinance).HasColumnName("PaymentmethodPostfinance");
			modelBuilder.Property(m => m.PaymentMethodPaypal).HasColumnName("PaymentmethodPaypal");
			modelBuilder.Property(m => m.PaymentMethodSofort).HasColumnName("PaymentmethodSofort");
			modelBuilder.Property(m => m.PaymentMethodELV).HasColumnName("PaymentmethodELV");
			modelBuilder.Property(m => m.PaymentMethodTwint).HasColumnName("PaymentmethodTwint");
			modelBuilder.Property(m => m.PaymentMethodExternalPayment).HasColumnName("PaymentmethodExternalPayment");
			modelBuilder.Property(m => m.PaymentMethodExperienceBank).HasColumnName("PaymentmethodExperienceBank");
			modelBuilder.Property(m => m.MinimumFee).HasColumnName("MinimumFee");
			// Without ToTable, EF Core would name the table by convention and not use this
			// explicit name.
			modelBuilder.ToTable("tblVeranstalterEventCalculateDefinition");
		}
	}
}
