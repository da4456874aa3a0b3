/*
 * Names three completeness states of a calculation definition, numbered 1 to 3.
 */
namespace Prirerix.Common.Enumerations
{
    public enum EventCalculationDefinitionCompleteEnum
    {
        NoDefinition = 1,
        Complete = 2,
        Incomplete = 3,
    }
}
