/*
 * Declares bulk-only storage for seat map shapes: insert and update of lists, and a read of
 * several by id into a dictionary.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ISeatMapShapeRepository : IPcClientRepository
    {
        void InsertSeatMapShapes(IList<SeatMapShape> seatMapShapes);
        void UpdateSeatMapShapes(IList<SeatMapShape> seatMapShapes);
        IDictionary<int, SeatMapShape> GetSeatMapShapesByIds(IList<int> seatMapShapeIds);
    }
}
