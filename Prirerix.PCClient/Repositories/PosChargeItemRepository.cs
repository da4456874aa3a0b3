/*
 * Reads the charge items of one charge group and stages inserts and updates of charge items, one
 * entity at a time, through the shared repository base.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class PosChargeItemRepository : PcClientRepository, IPosChargeItemRepository
    {
        public PosChargeItemRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public IList<IPosChargeItem> GetPosChargeItemsByPosChargeGroupId(int posChargeGroupId)
        {
            // ToList<IPosChargeItem> materializes the rows as the interface type to match the
            // return type; a group with no items gives an empty list.
            return DbContext.PosChargeItems.Where(pc => pc.PosChargeGroupId == posChargeGroupId).ToList<IPosChargeItem>();
        }

        public void InsertPosChargeItems(IList<PosChargeItem> posChargeItems)
        {
            // Unlike the AddRange batch inserts in the other repositories here, each item passes
            // separately through the base Insert.
            foreach (var posChargeItem in posChargeItems)
            {
                InsertPosChargeItem(posChargeItem);
            }
        }

        public void InsertPosChargeItem(PosChargeItem posChargeItem)
        {
            Insert(posChargeItem);
        }

        public void UpdatePosChargeItems(IList<PosChargeItem> posChargeItems)
        {
            foreach (var posChargeItem in posChargeItems)
            {
                UpdatePosChargeItem(posChargeItem);
            }
        }

        public void UpdatePosChargeItem(PosChargeItem posChargeItem)
        {
            Update(posChargeItem);
        }
    }
}
