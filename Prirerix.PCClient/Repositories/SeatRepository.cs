/*
 * Reads Seat rows by id or by zone and stages seat changes. Inserting a list goes straight to
 * AddRange. Updating or deleting a list loops over the single-seat methods, which hand each seat
 * to the base Update or Delete.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class SeatRepository(PcClientDbContext dbContext) : PcClientRepository(dbContext), ISeatRepository
{
    public Seat GetSeatBySeatId(int seatId)
    {
        // Returns null when no seat has the id.
        return DbContext.Seats.FirstOrDefault(s => s.Id == seatId);
    }

    public IList<Seat> GetSeatsOfZone(int zoneId)
    {
        // A zone with no seats gives an empty list, not null.
        return DbContext.Seats.Where(s => s.ZoneId == zoneId).ToList();
    }

    public void InsertSeats(IList<Seat> seats)
    {
        // AddRange marks the seats as Added; an empty list stages nothing.
        DbContext.Seats.AddRange(seats);
    }

    public void UpdateSeats(IList<Seat> seats)
    {
        foreach (var seat in seats)
        {
            UpdateSeat(seat);
        }
    }

    public void DeleteSeats(IList<Seat> seats)
    {
        foreach (var seat in seats)
        {
            DeleteSeat(seat);
        }
    }

    public void InsertSeat(Seat seat)
    {
        Insert(seat);
    }

    public void UpdateSeat(Seat seat)
    {
        Update(seat);
    }

    public void DeleteSeat(Seat seat)
    {
        Delete(seat);
    }
}
