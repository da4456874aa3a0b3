/*
 * Stages SeatMapShape inserts and updates and loads shapes by id. Batch inserts go straight to
 * AddRange. Batch updates go through UpdateSeatMapShape, one shape at a time, into the base
 * Update.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class SeatMapShapeRepository(PcClientDbContext dbContext)
    : PcClientRepository(dbContext), ISeatMapShapeRepository
{
    public void InsertSeatMapShapes(IList<SeatMapShape> seatMapShapes)
    {
        DbContext.SeatMapShapes.AddRange(seatMapShapes);
    }

    public void UpdateSeatMapShapes(IList<SeatMapShape> seatMapShapes)
    {
        foreach (var seatMapShape in seatMapShapes)
        {
            UpdateSeatMapShape(seatMapShape);
        }
    }

    public void UpdateSeatMapShape(SeatMapShape seatMapShape)
    {
        Update(seatMapShape);
    }

    public IDictionary<int, SeatMapShape> GetSeatMapShapesByIds(IList<int> seatMapShapeIds)
    {
        // Ids with no matching row are simply absent from the dictionary. Indexing it directly
        // with such an id throws KeyNotFoundException, so check with TryGetValue or ContainsKey.
        return DbContext.SeatMapShapes
            .AsQueryable()
            .Where(l => seatMapShapeIds.Contains(l.Id))
            .ToDictionary(l => l.Id, l => l);
    }
}
