/*
 * Reads and writes events through the shared database context: most reads start from
 * GetBaseEvents, which decides which related records are eager-loaded, and callers then narrow
 * that query with optional filters before it runs. Each optional filter is applied only when its
 * argument is given, and all given filters must hold together. Inserts and updates go to the base
 * repository's Insert and Update.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.Interfaces;
using System;
using System.Dynamic;
using System.Linq.Dynamic.Core;

namespace Prirerix.PCClient.Repositories
{
	public class EventRepository : PcClientRepository, IEventRepository {

		public EventRepository(PcClientDbContext dbContext) : base(dbContext) { }

		/// <summary>
		/// Returns null when no event has this id.
		/// </summary>
		public Event GetEventById(int eventId, bool includeEventInfo = false, bool includeTicketTypes = false, bool includeTicketTypesInfos = false) {
			return GetBaseEvents(includeEventInfo, includeTicketTypes, includeTicketTypesInfos)
				.FirstOrDefault(e => e.Id == eventId);
		}

		/// <summary>
		/// Unlike GetEvents, the start bound here is checked against the event's Start, so an event
		/// must lie wholly inside the range.
		/// </summary>
		public IList<int> GetEventIdsOfOrganizer(int organizerId, DateTime? fromDate = null, DateTime? toDate = null) {
			var result = DbContext.Events
				.Where(e => e.OrganizerId == organizerId)
				.AsQueryable();

			if (fromDate.HasValue) {
				result = result.Where(e => e.Start >= fromDate.Value);
			}

			if (toDate.HasValue) {
				result = result.Where(e => e.End <= toDate.Value);
			}

			return result.Select(e => e.Id).ToList();
		}

		/// <summary>
		/// Gives each event once, even when several of the listed ticket types belong to it.
		/// </summary>
		public HashSet<int> GetEventIdsOfTicketTypes(IList<int> ticketTypeIds) {
			return DbContext.TicketTypes
				.Where(tt => ticketTypeIds.Contains(tt.Id))
				.Select(tt => tt.EventId)
				.Distinct()
				.ToHashSet();
		}

		public void InsertEvent(Event theEvent) {
			Insert(theEvent);
		}

		public void UpdateEvent(Event theEvent) {
			Update(theEvent);
		}

		public IDictionary<int, Event> GetEvents(
			long? organizerId = null,
			IList<int> eventIds = null,
			string filterText = null,
			DateTime? fromDate = null,
			DateTime? toDate = null,
			bool includeEventInfo = false,
			bool includeTicketTypes = false,
			bool includeTicketTypesInfos = false,
			bool includeOnlyEventsWithTicketTypes = false,
			bool includeOnlyEventsWithoutSeatMap = false,
			string orderBy = "Start DESC, End DESC",
			int numberToTake = int.MaxValue,
			int numberToSkip = 0
			) {
			var query = GetBaseEvents(includeEventInfo, includeTicketTypes, includeTicketTypesInfos);

			if (eventIds != null) {
				query = query.Where(e => eventIds.Contains(e.Id));
			}

			if (organizerId.HasValue) {
				query = query.Where(e => e.OrganizerId == organizerId.Value);
			}

			// The lower bound is checked against End, so an event that began earlier but is still
			// running is kept.
			if (fromDate.HasValue) {
				query = query.Where(e => e.End >= fromDate.Value);
			}

			if (toDate.HasValue) {
				query = query.Where(e => e.End <= toDate.Value);
			}

			if (includeOnlyEventsWithTicketTypes) {
				query = query.Where(e => e.TicketTypes.Any(tt => tt.IsActive));
			}

			// Both 0 and null count as having no seat map.
			if (includeOnlyEventsWithoutSeatMap) {
				query = query.Where(e => e.ZoneMapId == 0 || e.ZoneMapId == null);
			}

			if (!string.IsNullOrEmpty(filterText)) {
				// Hack in case of numbers, to return the results by Id
				long num;
				// A numeric text matches ids by prefix, so "12" finds 12, 120 and 1234; events
				// with no EventInfos never match, because the check sits inside Any.
				if (long.TryParse(filterText, out num)) {
					query = query.Where(e => e.EventInfos.Any(ei => e.Id.ToString().StartsWith(filterText)));
				} else {
					// Lower-casing both sides makes the name match case-insensitive, and a match
					// in any one EventInfo is enough.
					query = query.Where(e => e.EventInfos.Any(ei => ei.Name.ToLower().Contains(filterText.ToLower())));
				}
			}

			// The order is a Dynamic LINQ string, applied before paging so that Skip and Take work
			// on a stable order.
			query = query.OrderBy(orderBy);

			if (numberToSkip > 0) {
				query = query.Skip(numberToSkip);
			}

			// int.MaxValue means no limit.
			if (numberToTake < int.MaxValue) {
				query = query.Take(numberToTake);
			}

			return query.ToDictionary(e => e.Id, e => e);
		}

		public HashSet<int> GetExistingEventsByIds(IList<int> eventIds) {
			return GetBaseEvents()
				.Where(tt => eventIds.Contains(tt.Id))
				.Select(tt => tt.Id)
				.Distinct()
				.ToHashSet();
		}

		/// <summary>
		/// Events without a location are left out, and a location shared by several events appears
		/// once.
		/// </summary>
		public IList<int> GetLocationIdsOfEventsByOrganizerId(int organizerId) {
			return DbContext.Events
				.Where(e => e.OrganizerId == organizerId && e.LocationId != null)
				.Select(e => e.LocationId.Value)
				.Distinct()
				.ToList();
		}

		private IQueryable<Event> GetBaseEvents(bool includeEventInfo = false, bool includeTicketTypes = false, bool includeTicketTypesInfos = false) {
			var query = DbContext.Events.AsQueryable();

			if (includeEventInfo)
				query = query.Include(e => e.EventInfos);

			// Loading ticket type infos also loads the ticket types, so includeTicketTypes is not
			// needed then.
			if (includeTicketTypesInfos)
				query = query.Include(e => e.TicketTypes).ThenInclude(tt => tt.TicketTypeInfos);
			else if (includeTicketTypes)
				query = query.Include(e => e.TicketTypes);

			return query;
		}
	}
}
