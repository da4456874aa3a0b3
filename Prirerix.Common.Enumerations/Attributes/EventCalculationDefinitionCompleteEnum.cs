/*
 * Defines three values, 1 to 3, visible only inside its own assembly; 0 is no member.
 */
namespace Prirerix.Common.Enumerations.Attributes
{
    internal enum EventCalculationDefinitionCompleteEnum
    {
        NoDefinition = 1,

        Complete = 2,

        Incomplete = 3
    }
}
