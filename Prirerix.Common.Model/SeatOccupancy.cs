/*
 * Occupancy of one seat for one event, with a status id, an organizer reservation flag, the
 * reserving session id, and an optional order and reservation time; Seat's copying constructor
 * reads SeatStatusId from it.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
    [Serializable]
    public class SeatOccupancy : BaseEntity  
    { 
        public int Id { get; set; }
        public int SeatId { get; set; }
        public int SeatStatusId { get; set; }
        public bool? IsReservedOrganizer { get; set; }
        public int EventId { get; set; }
        public string ReservedBySessionId { get; set; }
        public int? OrderId { get; set; }
        public DateTime? DateReserved { get; set; }
        public virtual Seat Seat { get; set; }


    } 
} 
