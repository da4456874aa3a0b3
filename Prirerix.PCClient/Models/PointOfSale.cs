/*
 * Point of sale row for sync with name, optional address, parent and charge group ids; implements
 * IPointOfSale.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using Common.Model.Interfaces;

	public class PointOfSale : SyncModel, IPointOfSale
	{
		#region Methods

		public string Name { get; set; }

		public int? AddressId { get; set; }

		/// <summary>
		/// ParentId has no navigation here, so a parent point of sale must be looked up by id.
		/// </summary>
		public int? ParentId { get; set; }

		public int? PosChargeGroupId { get; set; }

		#endregion

		#region Navigation

		public virtual Address Address { get; set; }

		#endregion
	}
}
