/*
 * Serves point-of-sale rows from PcClientDbContext: lookups by id, staged inserts and updates, and
 * the charge-group ids the points of sale reference. The single-row lookup builds on the private
 * GetPointsOfSale query, which adds the Address join only when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class PointOfSaleRepository : PcClientRepository, IPointOfSaleRepository
    {
        public PointOfSaleRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public PointOfSale GetPointOfSaleById(int pointOfSaleId, bool includeAddress = false)
        {
            // FirstOrDefault is applied to the untranslated query, so only the matching row is
            // fetched; an unknown id gives null.
            return GetPointsOfSale(includeAddress)
                .FirstOrDefault(pos => pos.Id == pointOfSaleId);
        }

        public IDictionary<int, PointOfSale> GetPointsOfSaleByIds(IList<int> pointOfSaleIds)
        {
            return DbContext.PointsOfSale.Where(a => pointOfSaleIds.Contains(a.Id)).ToDictionary(a => a.Id);
        }

        public void InsertPointsOfSales(IList<PointOfSale> pointsOfSale)
        {
            DbContext.PointsOfSale.AddRange(pointsOfSale);
        }

        public void InsertPointOfSale(PointOfSale pointOfSale)
        {
            Insert(pointOfSale);
        }

        public void UpdatePointsOfSales(IList<PointOfSale> pointsOfSale)
        {
            // Updates each entry one at a time through the base Update; an empty list does
            // nothing.
            foreach (var pointOfSale in pointsOfSale)
            {
                UpdatePointOfSale(pointOfSale);
            }
        }

        public void UpdatePointOfSale(PointOfSale pointOfSale)
        {
            Update(pointOfSale);
        }

        public List<int> GetPosChargeGroupIdsofPointsOfSale()
        {
            // Points of sale without a group are skipped, so reading Value cannot fail; no
            // Distinct is applied, so a group shared by three points of sale appears three times.
            return this.DbContext.PointsOfSale.Where(pos => pos.PosChargeGroupId != null).Select(pos => pos.PosChargeGroupId!.Value).ToList();
        }

        private IQueryable<PointOfSale> GetPointsOfSale(bool includeAddress = false)
        {
            // AsQueryable types the variable as IQueryable so the Include result can be assigned
            // back to it.
            var query = DbContext.PointsOfSale.AsQueryable();

            if (includeAddress)
            {
                query = query.Include(pos => pos.Address);
            }

            return query;
        }
    }
}
