/*
 * Declares an empty interface; implementing it adds no methods or properties.
 */
namespace Prirerix.Common.DataAccess.Abstract.Base
{
    public interface IPrirerixDbContext
    {
    }
}
