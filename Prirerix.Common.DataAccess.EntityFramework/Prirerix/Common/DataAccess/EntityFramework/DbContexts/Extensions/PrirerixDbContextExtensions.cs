/*
 * Builds Entity Framework queries that narrow each entity set to the records a given login user
 * may manage, based on that user's rights rows. A record passes when the user holds any of the
 * requested rights on the related event, or on the event's organizer. Zone maps also pass when
 * they are public. Every method returns an unexecuted IQueryable, so callers can add filtering,
 * paging or projection before it runs against the database.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.DataAccess.EntityFramework.DbContexts.Extensions;

/// <summary>
/// Each right is matched by casting RightId to RightEnum and checking it against the array, so an
/// empty array matches nothing except public zone maps. Event groups use event-level rights from
/// any member event, or rights on the group's own organizer. Tickets are read with AsNoTracking, so
/// the context does not track them. Each GroupJoin followed by SelectMany with DefaultIfEmpty acts
/// as a left outer join, which yields one row per pair of organizer and event rights. For example,
/// 2 organizer rows and 3 event rows give 6 rows for one ticket. Distinct then reduces these to a
/// single ticket.
/// </summary>
public static class PrirerixDbContextExtensions
{
    /// <summary>
    /// Returns events that user with specified userId can manage
    /// </summary>
    public static IQueryable<Event> Events(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.Events.Where(e => e.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))) ||
                                       e.Organizer.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))));
    /// <summary>
    /// Returns event info's that user with specified userId can manage
    /// </summary>
    public static IQueryable<EventInfo> EventInfos(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.EventInfos.Where(ei => ei.Event.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))) ||
                                            ei.Event.Organizer.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))));
    /// <summary>
    /// Returns event status datas that user with specified userId can manage
    /// </summary>
    public static IQueryable<EventStatusData> EventsStatusData(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.EventsStatusData.Where(esd => esd.Event.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))) ||
                                                    esd.Event.Organizer.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))));
    /// <summary>
    /// Returns event group's that user with specified userId can manage
    /// </summary>
    public static IQueryable<EventGroup> EventGroups(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.EventGroups.Where(eg => eg.EventGroupEvents.Any(ege => ege.Event.LoginUserRights.Any(lur => lur.LoginUserId == loginUserId &&
                                                                                                                 rights.Contains((RightEnum)lur.RightId))) ||
                                             eg.Organizer.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId && rights.Contains((RightEnum)lur.RightId))));
    /// <summary>
    /// Returns zone maps that user with specified userId can manage
    /// </summary>
    public static IQueryable<ZoneMap> ZoneMaps(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.ZoneMaps.Where(zm => zm.IsPublic ||
                                          (zm.OrganizerId.HasValue &&
                                           zm.Organizer.LoginUserRights.Any(lur => (lur.LoginUserId == loginUserId) && rights.Contains((RightEnum)lur.RightId))));
    /// <summary>
    /// Returns tickets that user with specified userId can manage
    /// </summary>
    public static IQueryable<Ticket> Tickets(this PrirerixDbContext dbContext, RightEnum[] rights, int loginUserId)
        => dbContext.Tickets.AsNoTracking()
                            .GroupJoin(dbContext.LoginUserRights,
                                       t => t.TicketType.Event.OrganizerId,
                                       lur => lur.OrganizerId,
                                       (t, lurOrganizer) => new { Ticket = t, OrganizerLoginUserRights = lurOrganizer })
                            .SelectMany(x => x.OrganizerLoginUserRights.DefaultIfEmpty(), (x, lur) => new { x.Ticket, OrganizerLoginUserRight = lur })
                            .GroupJoin(dbContext.LoginUserRights,
                                       x => x.Ticket.TicketType.EventId,
                                       lur => lur.EventId,
                                       (x, lurEvent) => new { x.Ticket, x.OrganizerLoginUserRight, EventLoginUserRights = lurEvent })
                            .SelectMany(x => x.EventLoginUserRights.DefaultIfEmpty(), (x, lur) => new { x.Ticket, x.OrganizerLoginUserRight, EventLoginUserRight = lur })
                            .Where(x => (x.OrganizerLoginUserRight.LoginUserId == loginUserId && rights.Contains((RightEnum)x.OrganizerLoginUserRight.RightId)) ||
                                        (x.EventLoginUserRight.LoginUserId == loginUserId && rights.Contains((RightEnum)x.EventLoginUserRight.RightId)))
                            .Select(x => x.Ticket)
                            .Distinct();
}
