/*
 * Named group of events owned by one organizer, linked to its events through EventGroupEvent rows.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using System;
	using System.Collections.Generic;

	public class EventGroup : SyncModel
	{
		#region Methods

		public string Name { get; set; }

		public int OrganizerId { get; set; }

		public DateTime DateCreated { get; set; }

		#endregion

		#region Navigation

		public virtual Organizer Organizer { get; set; }

		public virtual IList<EventGroupEvent> EventGroupEvents { get; set; }

		#endregion
	}
}
