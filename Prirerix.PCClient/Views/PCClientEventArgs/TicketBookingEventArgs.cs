/*
 * Event data pairing a ticket type identifier with a ticket quantity, both plain integers.
 */
using System;

namespace Prirerix.PCClient.Views.PCClientEventArgs
{
    public class TicketBookingEventArgs : EventArgs
    {
        public int TicketTypeId { get; set; }
        public int TicketQuantity { get; set; }

        /// <summary>
        /// Stores both values as given; neither is checked for range or sign.
        /// </summary>
        public TicketBookingEventArgs(int ticketTypeId, int ticketQuantity)
        {
            TicketTypeId = ticketTypeId;
            TicketQuantity = ticketQuantity;
        }
    }
}
