/*
 * Classifies one ticket scan into a ScanStatusEnum result. Checks run in a fixed order and the
 * first one that decides returns: ticket and event match, order existence and completion,
 * cancellation, payment, exit-scan rules, then the ticket's earlier scans. The caller supplies the
 * order, ticket, ticket type, the ticket's scan history and the event ids valid for this scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
    public static class IScanLogExtensions
    {
        public static Prirerix.Common.Enumerations.ScanStatusEnum GetScanStatus(this IScanLog scanLog, IOrder order, ITicket ticket, ITicketType ticketType, IList<IScanLog> scanLogsOfTicket, HashSet<int> validEventIds)
        {
            if (ticket == null)
            {
                return Enumerations.ScanStatusEnum.ErrorUnkown;
            }
            // validEventIds must be non-null whenever the scan carries an event id, because it is
            // used here without a null check.
            if (scanLog.EventId != null && !validEventIds.Contains(scanLog.EventId.Value))
            {
                return Enumerations.ScanStatusEnum.WrongEvent;
            }
            // The ticket type's event is compared only when the scan names a nonzero ticket type.
            if (scanLog.TicketTypeId != null && scanLog.TicketTypeId != 0 && ticketType != null && validEventIds != null && !validEventIds.Contains(ticketType.EventId))
            {
                return Enumerations.ScanStatusEnum.WrongEvent;
            }
            if (order == null)
            {
                return Enumerations.ScanStatusEnum.ErrorUnkown;
            }
            if (!order.IsCompleted)
            {
                return Enumerations.ScanStatusEnum.ErrorUnkown;
            }
            // Cancellation is tested before payment, so a cancelled unpaid order reports
            // Cancelled.
            if (ticket.IsCancelled || order.IsCancelled)
            {
                return Enumerations.ScanStatusEnum.Cancelled;
            }
            if (!order.IsPaid)
            {
                return Enumerations.ScanStatusEnum.NotPaid;
            }
            if (ticketType != null && !ticketType.AllowExitScans && scanLog.EntryStatusId == (int)Enumerations.TicketStatusEnum.Exit)
            {
                return Enumerations.ScanStatusEnum.WrongScan;
            }
            // Once exit scans are allowed, an exit scan passes without consulting history.
            if (scanLog.EntryStatusId == (int)Enumerations.TicketStatusEnum.Exit)
            {
                return Enumerations.ScanStatusEnum.OK;
            }
            // OneDay tickets accept every entry scan regardless of earlier scans.
            if (ticketType != null && ticketType.ValidationType == Enumerations.ValidationTypeEnum.OneDay)
            {
                return Enumerations.ScanStatusEnum.OK;
            }
            // Only scans with an entry status count, and the latest one by timestamp decides
            // re-entry. scanLogsOfTicket must be non-null from here on.
            var lastScanLogOfTicket = scanLogsOfTicket.Where(sl => sl.EntryStatusId != null).OrderByDescending(sl => sl.TimeStamp).FirstOrDefault();
            if (ticketType != null && !ticketType.AllowExitScans && lastScanLogOfTicket != null && lastScanLogOfTicket.EntryStatusId == (int)Enumerations.TicketStatusEnum.Exit)
            {
                return Enumerations.ScanStatusEnum.ErrorScannedBefore;
            }
            // An entry after a recorded exit is a re-entry and passes.
            if (lastScanLogOfTicket != null && lastScanLogOfTicket.EntryStatusId == (int)Enumerations.TicketStatusEnum.Exit)
            {
                return Enumerations.ScanStatusEnum.OK;
            }
            if (ticketType != null && ticketType.ValidationType == Enumerations.ValidationTypeEnum.OneDayRepeatEveryDay)
            {
                // The day is compared with local DateTime.Today. An OK scan yesterday and none
                // today lets the ticket in once more today.
                if (!scanLogsOfTicket.Any(sl => sl.StatusId == (int) Enumerations.ScanStatusEnum.OK && sl.TimeStamp.Date == DateTime.Today))
                {
                    return Enumerations.ScanStatusEnum.OK;
                }
                return Enumerations.ScanStatusEnum.ErrorScannedBefore;
            }
            else
            {
                // For other validation types, any earlier OK scan blocks entry for good.
                if (!scanLogsOfTicket.Any(sl => sl.StatusId == (int)Enumerations.ScanStatusEnum.OK))
                {
                    return Enumerations.ScanStatusEnum.OK;
                }
                return Enumerations.ScanStatusEnum.ErrorScannedBefore;
            }
        }
    }
}
