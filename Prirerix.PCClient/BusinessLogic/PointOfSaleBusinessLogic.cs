/*
 * Reads points of sale from the local repository and refreshes one point of sale, with its
 * address, from the API. SyncPointOfSale fetches the remote point of sale, then its address when
 * it has one, and upserts each one locally. The address is inserted or updated and committed
 * first, then the point of sale. Both are stamped with the current local time and have
 * HasToBeSynchronized cleared.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class PointOfSaleBusinessLogic : IPointOfSaleBusinessLogic
    {
        #region Fields

        private readonly VellaTro _vellaTro;

        private readonly IPointOfSaleRepository _pointOfSaleRepository;
        private readonly IAddressRepository _addressRepository;

        #endregion

        #region Constructor

        public PointOfSaleBusinessLogic(
            VellaTro vellaTro,            
            IPointOfSaleRepository pointOfSaleRepository,
            IAddressRepository addressRepository)
        { 
            _vellaTro = vellaTro;            
            _pointOfSaleRepository = pointOfSaleRepository;
            _addressRepository = addressRepository;
        }

        #endregion    

        public PointOfSale GetPointOfSaleById(int pointOfSaleId, bool includeAddress = false)
        {
            return _pointOfSaleRepository.GetPointOfSaleById(pointOfSaleId, includeAddress);
        }

        public IDictionary<int, PointOfSale> GetPointsOfSaleByIds(IList<int> pointOfSaleIds) 
        {
            return _pointOfSaleRepository.GetPointsOfSaleByIds(pointOfSaleIds);
        }

        public async Task SyncPointOfSale(int pointOfSaleId)
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }

            var pointOfSaleApiModel = await _vellaTro.GetPointOfSaleById(pointOfSaleId);

            // If the API has no such point of sale, local data is left unchanged.
            if ((pointOfSaleApiModel is null))
            {
                return;
            }

            // AddressId is nullable, so null, 0 or a negative value all skip the address step; for
            // example, null > 0 evaluates to false.
            if (pointOfSaleApiModel.AddressId > 0)
            {
                var addressApiModel = await _vellaTro.GetAddressOfPointOfSale(pointOfSaleId);

                // Returning here also skips the point-of-sale update, so nothing is written when
                // the address cannot be fetched.
                if (addressApiModel is null)
                {
                    return ;
                }

                // The local address is found by the point of sale's AddressId, not by any ID on
                // the fetched address model.
                var address = _addressRepository.GetAddressById(pointOfSaleApiModel.AddressId.Value);

                // The flag is taken before the null fallback replaces the value, because
                // afterwards insert and update can no longer be told apart.
                var isNewAddress = address is null;
                address = address ?? new Address();

                address.MapAddressApiModel(addressApiModel);                
                address.LastTimeSynchronized = DateTime.Now;
                address.HasToBeSynchronized = false;

                if(isNewAddress)
                {
                    _addressRepository.InsertAddress(address);
                }
                else
                {
                    _addressRepository.UpdateAddress(address);
                }

                _addressRepository.Commit();
            }

            // Loaded without its address; when it is missing, a new PointOfSale is filled from the
            // API model and inserted instead.
            var pointOfSale = _pointOfSaleRepository.GetPointOfSaleById(pointOfSaleId);
            var isNewPointOfSale = pointOfSale is null;
            pointOfSale = pointOfSale ?? new PointOfSale();

            pointOfSale.MapPosApiModel(pointOfSaleApiModel);          
            pointOfSale.LastTimeSynchronized = DateTime.Now;
            pointOfSale.HasToBeSynchronized = false;

            if (isNewPointOfSale)
            {
                _pointOfSaleRepository.InsertPointOfSale(pointOfSale);
            }
            else
            {
                _pointOfSaleRepository.UpdatePointOfSale(pointOfSale);
            }

            _pointOfSaleRepository.Commit();            
        }

        public List<int> GetPosChargeGroupIdsofPointsOfSale()
        {
            return _pointOfSaleRepository.GetPosChargeGroupIdsofPointsOfSale();
        }
    }
}
