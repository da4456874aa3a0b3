/*
 * Three explicit codes, 1 to 3; the default 0 has no member.
 */
namespace Prirerix.Common.Enumerations
{
	public enum TextTransformationEnum
	{
		Mixed = 1,

		Capital = 2,

		Small = 3
	}
}
