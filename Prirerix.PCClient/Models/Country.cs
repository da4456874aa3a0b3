/*
 * Country row for sync with names in four languages, an IsoCode and an optional sort position.
 */
namespace Prirerix.PCClient.Models;

using Base;

public class Country : SyncModel
{
	#region Methods

	public string NameGerman { get; set; }

	public string NameFrench { get; set; }

	public string NameItalian { get; set; }

	public string NameEnglish { get; set; }

	public string IsoCode { get; set; }

	public int? SortOrder { get; set; }

	#endregion
}
