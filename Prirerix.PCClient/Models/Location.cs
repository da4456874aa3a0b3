/*
 * Location row for sync with active flag, country, standard language, optional organizer and its
 * info rows.
 */
namespace Prirerix.PCClient.Models
{
	using Base;
	using System.Collections.Generic;

	public class Location : SyncModel
	{
		#region Methods

		public bool IsActive { get; set; }

		public int CountryId { get; set; }

		public int StandardLanguageId { get; set; }

		public int? OrganizerId { get; set; }

		#endregion

		#region Navigation

		/// <summary>
		/// LocationInfos is not virtual, so a lazy-loading proxy cannot override it.
		/// </summary>
		public IList<LocationInfo> LocationInfos { get; set; }

		#endregion
	}
}
