/*
 * Seat in a row with its number, position, status, drawing coordinates and rotation, plus
 * occupancy records and event layouts.
 */
using Prirerix.Common.Model.Base; 
using System.Collections.Generic;
using System;

// ReSharper disable once CheckNamespace
namespace Prirerix.Common.Model 
{
    [Serializable]
    public class Seat : BaseEntity
    {
        public int Id { get; set; }
        public string SeatNr { get; set; }
        public int RowId { get; set; }
        public int SeatPos { get; set; }
        public int Status { get; set; }
        public int PosX { get; set; }
        public int PosY { get; set; }
        public int Rotation { get; set; }
        public virtual Row Row { get; set; }
        public virtual IList<SeatOccupancy> SeatOccupancy { get; set; }
        public virtual IList<EventLayout> EventLayouts { get; set; }

        /// <summary>
        /// Declared explicitly because adding the copying constructor below removes the implicit
        /// parameterless one.
        /// </summary>
        public Seat() { }

        /// <summary>
        /// Copies the scalar fields of seat, but takes Row and EventLayouts from the arguments, and
        /// leaves SeatOccupancy null.
        /// </summary>
        public Seat(Seat seat, Row row, SeatOccupancy seatOccupancy, IList<EventLayout> eventLayouts)
        {
            Id = seat.Id;
            SeatNr = seat.SeatNr;
            RowId = seat.RowId;
            SeatPos = seat.SeatPos;
            // The occupancy status wins when one is passed: seat.Status 1 with SeatStatusId 3
            // gives 3, and with a null occupancy it stays 1.
            Status = seatOccupancy?.SeatStatusId ?? seat.Status;
            PosX = seat.PosX;
            PosY = seat.PosY;
            Rotation = seat.Rotation;
            Row = row;
            EventLayouts = eventLayouts;
        }
    }
}
