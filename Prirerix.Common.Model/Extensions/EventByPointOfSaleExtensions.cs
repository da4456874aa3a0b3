/*
 * Overwrites the target's Id, event, point-of-sale, flat fee and margin values with the source's,
 * so the target also takes on the source's identity.
 */
namespace Prirerix.Common.Model.Extensions
{
  public static class EventByPointOfSaleExtensions
  {
    public static void Copy(this EventByPointOfSale toEventByPointOfSale, EventByPointOfSale fromEventByPointOfSale)
    {
      toEventByPointOfSale.Id = fromEventByPointOfSale.Id;
      toEventByPointOfSale.EventId = fromEventByPointOfSale.EventId;
      toEventByPointOfSale.PointOfSaleId = fromEventByPointOfSale.PointOfSaleId;
      toEventByPointOfSale.FlatFee = fromEventByPointOfSale.FlatFee;
      toEventByPointOfSale.MarginPer = fromEventByPointOfSale.MarginPer;
    }
  }
}
