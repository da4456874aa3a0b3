/*
 * Declares an empty interface, so implementers need no members at all.
 */
namespace Prirerix.Common.Business.Abstract.BusinessObjects
{
    public interface IPingenOrderStatus
    {
    }
}
