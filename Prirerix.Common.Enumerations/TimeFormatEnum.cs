/*
 * Two clock formats, Hour24 = 1 and Hour12 = 2, with description keys equal to the member names.
 * The default value 0 matches neither.
 */
using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.TimeFormatEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
	public enum TimeFormatEnum
	{
		[LocalizedDescription("Hour24", typeof(TimeFormatEnumDescriptions))]
		Hour24 = 1,

        [LocalizedDescription("Hour12", typeof(TimeFormatEnumDescriptions))]
        Hour12 = 2
    }
}
