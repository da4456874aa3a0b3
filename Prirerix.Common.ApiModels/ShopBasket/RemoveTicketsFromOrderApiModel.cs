/*
 * Removes tickets from an order by id. Required rejects only a null list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class RemoveTicketsFromOrderApiModel
	{
		[Required]
		public IList<int> TicketsToRemove { get; set; }
	}
}
