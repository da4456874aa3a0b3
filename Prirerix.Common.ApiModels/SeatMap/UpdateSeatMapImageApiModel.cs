/*
 * Carries uploaded seat map image data, checked by a custom attribute with MaxImageMbSize 5.
 * GetOriginalImageData passes the string to the GetImage extension and returns its two-string
 * tuple.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class UpdateSeatMapImageApiModel
	{
		[Required]
		[ValidateSeatMapImageData(MaxImageMbSize = 5)]
		public string OriginalImageData { get; set; }
		
		public Tuple<string, string> GetOriginalImageData()
		{
			return OriginalImageData.GetImage();
		}
	}
}
