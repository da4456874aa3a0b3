/*
 * Helpers on a Ticket: tests of its entry window against a time slot definition, a dotted display
 * form of its unique key, the total price, and a reflection-based restore from a DeletedTicket.
 */
using System;
using System.Reflection;

namespace Prirerix.Common.Model.Extensions
{
    public static class TicketExtensions
    {
        /// <summary>
        /// Returns true when the entry window and the slot overlap. The four cases are: starts
        /// inside and ends after, starts before and ends inside, lies fully inside, and fully
        /// covers the slot. Touching ends do not count: a ticket from 10:00 to 11:00 fails every
        /// case against a slot from 11:00 to 13:00.
        /// </summary>
        public static bool TimeMatchTimeSlotDefinition(this Ticket ticket, TimeSlotDefinition timeSlotDefinition)
        {
            if ((ticket.TimeOfEntryFrom >= timeSlotDefinition.FromTime &&
                  ticket.TimeOfEntryFrom < timeSlotDefinition.ToTime &&
                  ticket.TimeOfEntryTo > timeSlotDefinition.ToTime)
                  ||

                 (ticket.TimeOfEntryFrom < timeSlotDefinition.FromTime &&
                  ticket.TimeOfEntryTo > timeSlotDefinition.FromTime &&
                  ticket.TimeOfEntryTo <= timeSlotDefinition.ToTime)
                  ||

                 (ticket.TimeOfEntryFrom >= timeSlotDefinition.FromTime &&
                  ticket.TimeOfEntryTo <= timeSlotDefinition.ToTime)
                  ||

                  (ticket.TimeOfEntryFrom <= timeSlotDefinition.FromTime &&
                  ticket.TimeOfEntryTo >= timeSlotDefinition.ToTime))
                return true;

            return false;
        }

        /// <summary>
        /// Matches only a slot with exactly the same start and end as the ticket's entry window.
        /// </summary>
        public static bool TimeMatchParallelTimeSlotDefinition(this Ticket ticket, TimeSlotDefinition timeSlotDefinition)
        {
            if ((ticket.TimeOfEntryFrom == timeSlotDefinition.FromTime &&
                ticket.TimeOfEntryTo == timeSlotDefinition.ToTime)
                 )
                return true;

            return false;
        }

        /// <summary>
        /// Splits the key into 4 characters, 4 characters and the rest, joined with dots, so
        /// "ABCDEFGHIJ" becomes "ABCD.EFGH.IJ". A key shorter than 8 characters makes Substring
        /// throw.
        /// </summary>
        public static string UniqueKeyFormatted(this Ticket ticket)
        {
            var result = ticket.UniqueKey.Substring(0, 4);
            result = result + "." + ticket.UniqueKey.Substring(4, 4);
            result = result + "." + ticket.UniqueKey.Substring(8, ticket.UniqueKey.Length - 8);
            return result;
        }

        /// <summary>
        /// Missing price parts count as zero. For example, price 20, no insurance and PosCharge 1.5
        /// give 21.5.
        /// </summary>
        public static decimal TotalPrice(this Ticket ticket)
        {
            return (ticket.Price ?? 0) + (ticket.InsuranceAmount ?? 0) + (ticket.PosCharge ?? 0);
        }
        
        /// <summary>
        /// Follows the same rules as OrderExtensions.CopyFromDeletedOrder: only writable properties
        /// with the same name, the same type and a non-null value are copied.
        /// </summary>
        public static void CopyFromDeletedTicket(this Ticket ticket, DeletedTicket deletedTicket)
        {
            PropertyInfo[] sourceProperties = typeof(DeletedTicket).GetProperties();
            PropertyInfo[] targetProperties = typeof(Ticket).GetProperties();

            foreach (var sourceProp in sourceProperties)
            {
                var value = sourceProp.GetValue(deletedTicket);

                // pokud ano, pokusíme se najít stejnojmennou vlastnost v Ticket
                var targetProp = Array.Find(targetProperties, p =>
                    p.Name == sourceProp.Name &&
                    p.PropertyType == sourceProp.PropertyType);

                // pokud existuje stejnojmenná vlastnost a hodnota v DeletedTicket není null, zkopírujeme hodnotu do Ticket
                if (targetProp != null && targetProp.CanWrite && value != null)
                {
                    targetProp.SetValue(ticket, sourceProp.GetValue(deletedTicket));
                }
            }
        }
    }
}
