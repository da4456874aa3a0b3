/*
 * Three scopes, numbered 0, 1 and 2 by implicit increment.
 */
namespace Prirerix.Common.Enumerations
{
	public enum RightScopeEnum
	{
		RightScopeSystemWide = 0,

		RightScopeEvent,

		RightScopeOrganizer
	}
}
