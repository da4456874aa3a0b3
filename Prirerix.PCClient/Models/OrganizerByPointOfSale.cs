/*
 * Join row linking one organizer to one point of sale, with navigations to both.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class OrganizerByPointOfSale : BaseModel
	{
		#region Methods

		public int PointOfSaleId { get; set; }

		public int OrganizerId { get; set; }

		#endregion

		#region Navigation

		public virtual Organizer Organizer { get; set; }

		public virtual PointOfSale PointOfSale { get; set; }

		#endregion
	}
}
