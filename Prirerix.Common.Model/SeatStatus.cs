/*
 * Seat status lookup holding an id, a second numeric SitzStatus, a name and a color.
 */
using System; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class SeatStatus
    {
        public int Id { get; set; }
        public int SitzStatus { get; set; }
        public string StatusName { get; set; }
        public string Color { get; set; }
    } 
} 
