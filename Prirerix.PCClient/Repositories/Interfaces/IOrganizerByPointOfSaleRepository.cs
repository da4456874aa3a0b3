/*
 * Declares storage for links between an organizer and points of sale. All links of one organizer
 * are read or deleted by its id, and links are inserted or updated singly or in bulk.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IOrganizerByPointOfSaleRepository : IPcClientRepository
    {
        IList<OrganizerByPointOfSale> GetOrganizerByPointOfSales(int organizerId);
        void InsertOrganizerByPointOfSales(IList<OrganizerByPointOfSale> organizerByPointOfSales);
        void InsertOrganizerByPointOfSale(OrganizerByPointOfSale organizerByPointOfSale);
        void UpdateOrganizerByPointOfSales(IList<OrganizerByPointOfSale> organizerByPointOfSales);
        void UpdateOrganizerByPointOfSale(OrganizerByPointOfSale organizerByPointOfSale);
        void DeleteOrganizerByPointOfSales(int organizerId);
    }
}
