/*
 * Decides whether an event can be sold at a point of sale. IsActive passes when the point of sale
 * or its parent is among the event's point-of-sale ids, and a null or empty id list opens the
 * event to all. IsBookable requires that, plus sale status, an unexpired presale and an end later
 * than the reference time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
    public static class IEventExtensions
    {
        public static bool IsActive(this IEvent theEvent, IPointOfSale pointOfSale, IList<int> pointsOfSaleIdsOfEvent)
        {
            if (pointsOfSaleIdsOfEvent == null || !pointsOfSaleIdsOfEvent.Any())
            {
                return true;
            }

            return pointsOfSaleIdsOfEvent.Any(id => id == pointOfSale.Id || id == pointOfSale.ParentId);
        }

        public static bool IsBookable(this IEvent theEvent, IPointOfSale pointOfSale, IList<int> pointsOfSaleIdsOfEvent, DateTime? date = null)
        {
            if (!theEvent.IsActive(pointOfSale, pointsOfSaleIdsOfEvent))
            {
                return false;
            }

            if (theEvent.Status != (int)EventStatusEnum.ActiveForSale)
            {
                return false;
            }

            // Without a date, the check uses local current time, so the result can change between
            // calls.
            var referenceDate = date ?? DateTime.Now;

            if (theEvent.PreSaleEnd.HasValue && theEvent.PreSaleEnd < referenceDate)
            {
                return false;
            }

            return theEvent.End > referenceDate;
        }
    }
}
