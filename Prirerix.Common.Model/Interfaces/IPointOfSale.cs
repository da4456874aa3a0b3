/*
 * Point-of-sale contract with an Id and an optional parent Id.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface IPointOfSale : IBaseEntity
    {
        int Id { get; set; }

        int? ParentId { get; set; }
    }
}
