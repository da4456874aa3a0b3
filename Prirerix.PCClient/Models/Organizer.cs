/*
 * Organizer row for sync with a required AddressId, a TenantId and Username, and navigations to
 * its address, events, event groups, point-of-sale links and orders.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using System.Collections.Generic;

	public class Organizer : SyncModel
	{
		#region Methods

		/// <summary>
		/// AddressId is a non-nullable int, so every organizer row carries an address id.
		/// </summary>
		public int AddressId { get; set; }

		public int TenantId { get; set; }

		public string Username { get; set; }

		#endregion

		#region Navigation

		public virtual Address Address { get; set; }

		public virtual IList<Event> Events { get; set; }

		public virtual IList<EventGroup> EventGroups { get; set; }

		public virtual IList<OrganizerByPointOfSale> OrganizerByPointOfSales { get; set; }

		public virtual IList<Order> OrdersOfUser { get; set; }

		#endregion
	}
}
