/*
 * Records the date a ticket was cancelled, linked to that ticket.
 */
namespace Prirerix.PCClient.Models
{
	using System;
	using Base;

	public class OrganizerCancelledTicket : SyncModel
	{
		#region Methods

		public int TicketId { get; set; }

		public DateTime CancelledDate { get; set; }

		#endregion

		#region Navigation

		public virtual Ticket Ticket { get; set; }

		#endregion
	}
}
