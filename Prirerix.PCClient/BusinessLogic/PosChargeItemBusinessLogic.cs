/*
 * Copies the charge items of one charge group from the API into the local repository. Each item
 * the API returns is mapped into a new PosChargeItem. It goes to the insert batch or the update
 * batch depending on whether its ID already exists locally for that group, and one commit saves
 * both batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class PosChargeItemBusinessLogic: IPosChargeItemBusinessLogic
    {
        #region Fields

        private readonly VellaTro _vellaTro;

        private readonly IPosChargeItemRepository _posChargeItemRepository;

        #endregion

        #region Constructor

        public PosChargeItemBusinessLogic(
            VellaTro vellaTro,
            IPosChargeItemRepository posChargeItemRepository)
        {
            _vellaTro = vellaTro;

            _posChargeItemRepository = posChargeItemRepository;
        }

        #endregion

        #region Methods

         public async Task SyncPosChargeItems(int posChargeGroupId)
         {
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }

            var posChargeItemsApiModel = await _vellaTro.GetPosChargeItemsByPosChargeGroupId(posChargeGroupId);

            // Nothing is written when the call returns null or an empty list, and local items the
            // API no longer returns are never deleted.
            if (posChargeItemsApiModel is not null && posChargeItemsApiModel.PosChargeItems.Count > 0)
            {
                var posChargeItems = _posChargeItemRepository.GetPosChargeItemsByPosChargeGroupId(posChargeGroupId);

                // A null result becomes an empty dictionary, so every API item is then inserted;
                // ToDictionary throws if two local items share an Id.
                var posChargeItemsById = posChargeItems?.ToDictionary(pc => pc.Id, pc => pc) ?? new Dictionary<int, IPosChargeItem>();

                var dbPosChargeItemsToCreate = new List<PosChargeItem>();
                var dbPosChargeItemsToUpdate = new List<PosChargeItem>();

                foreach (var posChargeItemApiModel in posChargeItemsApiModel.PosChargeItems)
                {
                    // A new object is built even for updates; the loaded local items are used only
                    // for the ID check.
                    var dbPosChargeItem = new PosChargeItem();
                    dbPosChargeItem.MapPosChargeItemApiModel(posChargeItemApiModel);

                    // Example: API IDs 1, 2 and 3 with local IDs 2 and 4 give inserts for 1 and 3
                    // and an update for 2, and local item 4 is left as it is.
                    if(posChargeItemsById.ContainsKey(posChargeItemApiModel.Id))
                    {
                        dbPosChargeItemsToUpdate.Add(dbPosChargeItem);
                    }
                    else
                    {
                        dbPosChargeItemsToCreate.Add(dbPosChargeItem);
                    }
                }

                if (dbPosChargeItemsToCreate.Count > 0)
                {
                    _posChargeItemRepository.InsertPosChargeItems(dbPosChargeItemsToCreate);
                }

                if (dbPosChargeItemsToUpdate.Count > 0)
                {
                    _posChargeItemRepository.UpdatePosChargeItems(dbPosChargeItemsToUpdate);
                }

                _posChargeItemRepository.Commit();
            }
         }

        #endregion
    }
}
