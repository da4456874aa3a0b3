/*
 * Maps DeliveryPaymentFee with a caller-supplied Id key and ties each fee to one Organizer through
 * OrganizerId. WithMany() is empty, so the Organizer side has no navigation back to its fees.
 */
namespace Prirerix.PCClient.Repositories.Configurations;

public class DeliveryPaymentFeeConfiguration : Prirerix.Common.DataAccess.EntityFramework.Configurations.Interfaces.IEntityMappingConfiguration<Prirerix.PCClient.Models.DeliveryPaymentFee>
{
	public void Map(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Prirerix.PCClient.Models.DeliveryPaymentFee> builder)
	{
		builder.HasKey(m => m.Id);
		builder.Property(m => m.Id).ValueGeneratedNever();
		builder.HasOne(dpf => dpf.Organizer).WithMany().HasForeignKey(dpf => dpf.OrganizerId);
	}
}
