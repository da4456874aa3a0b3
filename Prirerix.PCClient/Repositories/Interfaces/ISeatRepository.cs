/*
 * Declares storage for seats: one read by seat id, all seats of a zone, and insert, update and
 * delete of either one seat or a list.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ISeatRepository : IPcClientRepository
    {
        Seat GetSeatBySeatId(int seatId);
        IList<Seat> GetSeatsOfZone(int zoneId);
        void InsertSeats(IList<Seat> seats);
        void UpdateSeats(IList<Seat> seats);
        void DeleteSeats(IList<Seat> seats);

        void InsertSeat(Seat seat);
        void UpdateSeat(Seat seat);
        void DeleteSeat(Seat seat);
    }
}
