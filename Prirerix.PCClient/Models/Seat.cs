/*
 * Describes one seat in a zone: its row name and number, seat label and position, X/Y coordinates,
 * and a status code. It links to ticket types through SeatTicketType rows rather than holding them
 * directly.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class Seat : SyncModel, IBaseModel
    {
        public int ZoneId { get; set; }
        public string? RowName { get; set; }
        public int RowNumber { get; set; }
        public string? SeatNumber { get; set; }
        public int SeatPos { get; set; }
        public int CoordinateX { get; set; }
        public int CoordinateY { get; set; }
        public int SeatStatus { get; set; }
        public virtual Zone? Zone { get; set; }
        public virtual IList<SeatTicketType>? SeatTicketTypes { get; set; }
    }
}
