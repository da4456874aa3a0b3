/*
 * Copies a seat map from a source event to a target event, mapping source ticket type ids to
 * target ones.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatmapCopyApiModel : BaseApiModel
	{
		[Required]
		[Range(1, int.MaxValue)]
		public int EventIdSource { get; set; }

		[Required]
		[Range(1, int.MaxValue)]
		public int EventIdTarget { get; set; }

		[Required]
		[MinLength(1)]
		public IDictionary<int, int> TicketTypesSourceTarget { get; set; }

		/// <summary>
		/// Because the flag is nullable, Required forces the client to send true or false
		/// explicitly.
		/// </summary>
		[Required]
		public bool? BlockSeatsInSeatmapForTargetEvent { get; set; }
	}
}
