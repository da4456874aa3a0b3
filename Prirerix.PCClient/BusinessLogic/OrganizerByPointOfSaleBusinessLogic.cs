/*
 * Rebuilds the local links between one organizer and its points of sale from the list the API
 * returns, but only when an API connection exists. A point-of-sale ID not yet stored locally gets
 * a bare row with only its ID set and HasToBeSynchronized true. That repository is committed
 * before the organizer's old links are deleted and the new links are inserted and committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class OrganizerByPointOfSaleBusinessLogic : IOrganizerByPointOfSaleBusinessLogic
    {
        #region Fields

        private readonly VellaTro _vellaTro;
        private readonly IOrganizerByPointOfSaleRepository _organizerByPointOfSaleRepository;
        private readonly IPointOfSaleRepository _pointOfSaleRepository;

        #endregion

        #region Constructor

        public OrganizerByPointOfSaleBusinessLogic(
            VellaTro vellaTro,
            IOrganizerByPointOfSaleRepository organizerByPointOfSaleRepository,
            IPointOfSaleRepository pointOfSaleRepository)
        {
            _vellaTro = vellaTro;
            _organizerByPointOfSaleRepository = organizerByPointOfSaleRepository;
            _pointOfSaleRepository = pointOfSaleRepository;
        }

        #endregion

        #region Methods

        public async Task SyncOrganizerByPointOfSales(int organizerId)
        {
            // Without a connection nothing is read or written, so the existing local links stay as
            // they are.
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }

            var pointOfSaleIdList = await _vellaTro.GetAllPosByOrganizerId(organizerId);

            var organizerByPointOfSaleList = new List<OrganizerByPointOfSale>();

            // A null or empty list skips this block but still reaches the delete below, which
            // leaves the organizer with no links.
            if (pointOfSaleIdList != null && pointOfSaleIdList.Count > 0)
            {
                // Read once before the loop, so rows inserted in the loop are not in this
                // dictionary; an ID listed twice gives two links and two insert calls.
                var pointsOfSale = _pointOfSaleRepository.GetPointsOfSaleByIds(pointOfSaleIdList);

                foreach (var pointOfSaleId in pointOfSaleIdList)
                {
                    organizerByPointOfSaleList.Add(new OrganizerByPointOfSale()
                    {
                        PointOfSaleId = pointOfSaleId,
                        OrganizerId = organizerId
                    });

                    if(!pointsOfSale.ContainsKey(pointOfSaleId))
                    {
                        _pointOfSaleRepository.InsertPointOfSale(new PointOfSale()
                        {
                            Id = pointOfSaleId,
                            HasToBeSynchronized = true
                        });

                    }
                }
            }

            _pointOfSaleRepository.Commit();

            _organizerByPointOfSaleRepository.DeleteOrganizerByPointOfSales(organizerId);

            if (organizerByPointOfSaleList.Any())
            {
                _organizerByPointOfSaleRepository.InsertOrganizerByPointOfSales(organizerByPointOfSaleList);
            }

            _organizerByPointOfSaleRepository.Commit();
        }

        #endregion
    }
}
