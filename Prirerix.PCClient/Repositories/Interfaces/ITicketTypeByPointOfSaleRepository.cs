/*
 * Declares storage for links between a ticket type and points of sale. All links of one ticket
 * type are read or deleted by its id, and links are inserted or updated singly or in bulk.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITicketTypeByPointOfSaleRepository : IPcClientRepository
    {
        IList<TicketTypeByPointOfSale> GetTicketTypeByPointOfSales(int ticketTypeId);
        void InsertTicketTypeByPointOfSales(IList<TicketTypeByPointOfSale> ticketTypeByPointOfSales);
        void InsertTicketTypeByPointOfSale(TicketTypeByPointOfSale ticketTypeByPointOfSale);
        void UpdateTicketTypeByPointOfSales(IList<TicketTypeByPointOfSale> ticketTypeByPointOfSales);
        void UpdateTicketTypeByPointOfSale(TicketTypeByPointOfSale ticketTypeByPointOfSale);
        void DeleteTicketTypeByPointOfSales(int ticketTypeId);
        /// <summary>
        /// Gathers lists of int ids under int keys in one call for many ticket type ids, instead of
        /// one GetTicketTypeByPointOfSales call per type.
        /// </summary>
        IDictionary<int, List<int>> GetTicketTypePointOfSaleIdsByTicketTypeIds(IList<int> ticketTypeIds);
    }
}
