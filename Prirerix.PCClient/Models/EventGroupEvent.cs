/*
 * Join row linking one event to one event group, with navigations to both.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class EventGroupEvent : SyncModel
	{
		#region Methods

		public int EventGroupId { get; set; }

		public int EventId { get; set; }

		#endregion

		#region Navigation

		public virtual Event Event { get; set; }

		public virtual EventGroup EventGroup { get; set; }

		#endregion
	}
}
