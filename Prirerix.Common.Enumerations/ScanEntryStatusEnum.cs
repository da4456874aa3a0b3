/*
 * Lists four scan entry outcomes with explicit codes 0 to 3. Each is labelled through
 * ScanEntryStatusLocalizedName, which takes the nameof of a ScanEntryStatusEnumDescriptions
 * property plus that resource type.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ScanEntryStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Entry holds 0, so an unassigned value of this type reads as Entry rather than Rejected.
    /// </summary>
    public enum ScanEntryStatusEnum
    {
	    /// <summary>
        /// 0
        /// </summary>
        [ScanEntryStatusLocalizedName(nameof(ScanEntryStatusEnumDescriptions.Entry), typeof(ScanEntryStatusEnumDescriptions))]
        Entry = 0,

	    /// <summary>
        /// 1
        /// </summary>
        [ScanEntryStatusLocalizedName(nameof(ScanEntryStatusEnumDescriptions.Exit), typeof(ScanEntryStatusEnumDescriptions))]
        Exit = 1,

	    /// <summary>
        /// 2
        /// </summary>
        [ScanEntryStatusLocalizedName(nameof(ScanEntryStatusEnumDescriptions.ReEntry), typeof(ScanEntryStatusEnumDescriptions))]
        ReEntry = 2,

	    /// <summary>
        /// 3
        /// </summary>
        [ScanEntryStatusLocalizedName(nameof(ScanEntryStatusEnumDescriptions.Rejected), typeof(ScanEntryStatusEnumDescriptions))]
        Rejected = 3
    }
}
