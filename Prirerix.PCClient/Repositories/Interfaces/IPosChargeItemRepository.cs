/*
 * Declares storage for point-of-sale charge items. Reads for one charge group return the shared
 * IPosChargeItem interface from Prirerix.Common, while inserts and updates take the concrete
 * PosChargeItem model, singly or in bulk.
 */
using System.Collections.Generic;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IPosChargeItemRepository : IPcClientRepository
    {
        IList<IPosChargeItem> GetPosChargeItemsByPosChargeGroupId(int posChargeGroupId);
        void InsertPosChargeItems(IList<PosChargeItem> posChargeItems);
        void InsertPosChargeItem(PosChargeItem posChargeItem);
        void UpdatePosChargeItems(IList<PosChargeItem> posChargeItems);
        void UpdatePosChargeItem(PosChargeItem posChargeItem);
    }
}
