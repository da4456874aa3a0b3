/*
 * Declares an empty interface; implementing it adds no methods or properties.
 */
namespace Prirerix.Common.Business.Abstract
{
    public interface ICommonLanguageBusinessLogic
    {
    }
}
