namespace Prirerix.PCClient.Repositories.Configurations;

/// <summary>
/// Fees keep incoming Ids and belong to an organizer through OrganizerId.
/// </summary>
public class DeliveryPaymentFeeConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.DeliveryPaymentFee>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.DeliveryPaymentFee> builder)
	{
		builder.HasKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.DeliveryPaymentFee, object>>)((Prirerix.PCClient.Models.DeliveryPaymentFee m) => m.Id));
		// Id is stored as supplied and never generated.
		builder.Property<int>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.DeliveryPaymentFee, int>>)((Prirerix.PCClient.Models.DeliveryPaymentFee m) => m.Id)).ValueGeneratedNever();
		// WithMany(null) leaves Organizer without a collection of fees, so fees are found only by
		// querying this set on OrganizerId. OrganizerId must match an organizer stored locally.
		builder.HasOne<Prirerix.PCClient.Models.Organizer>((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.DeliveryPaymentFee, Prirerix.PCClient.Models.Organizer>>)((Prirerix.PCClient.Models.DeliveryPaymentFee dpf) => dpf.Organizer)).WithMany((string)null).HasForeignKey((System.Linq.Expressions.Expression<System.Func<Prirerix.PCClient.Models.DeliveryPaymentFee, object>>)((Prirerix.PCClient.Models.DeliveryPaymentFee dpf) => dpf.OrganizerId));
	}
}
