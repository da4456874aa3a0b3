/*
 * Holds a pair of X and Y coordinates of any type.
 */
namespace Prirerix.Common.Utilities.Structs;

public struct Point<T>
{
    public T X { get; set; }
    public T Y { get; set; }
}
