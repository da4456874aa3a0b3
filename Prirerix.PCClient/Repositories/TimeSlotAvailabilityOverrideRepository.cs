/*
 * Manages time slot availability override rows in PcClientDbContext, found by event id or by time
 * slot definition id. Inserts and deletes only change what the context tracks, and nothing reaches
 * the database until SaveChanges is called on the context. The plural update walks the list and
 * calls the single update for each item, which hands the entity to the base class.
 */
using System.Diagnostics.CodeAnalysis;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

[ExcludeFromCodeCoverage]
public class TimeSlotAvailabilityOverrideRepository : PcClientRepository, ITimeSlotAvailabilityOverrideRepository
{
    public TimeSlotAvailabilityOverrideRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public IList<TimeSlotAvailabilityOverride> GetTimeSlotAvailabilityOverridesByEventId(int eventId)
    {
        return DbContext.TimeSlotAvailabilityOverrides.Where(tsao => tsao.EventId == eventId).ToList();
    }

    public void InsertTimeSlotAvailabilityOverrides(IList<TimeSlotAvailabilityOverride> timeSlotAvailabilityOverrides)
    {
        DbContext.TimeSlotAvailabilityOverrides.AddRange(timeSlotAvailabilityOverrides);
    }

    public void UpdateTimeSlotAvailabilityOverrides(IList<TimeSlotAvailabilityOverride> timeSlotAvailabilityOverrides)
    {
        foreach (var timeSlotAvailabilityOverride in timeSlotAvailabilityOverrides)
            UpdateTimeSlotAvailabilityOverride(timeSlotAvailabilityOverride);
    }

    public void UpdateTimeSlotAvailabilityOverride(TimeSlotAvailabilityOverride timeSlotAvailabilityOverride)
    {
        Update<TimeSlotAvailabilityOverride>(timeSlotAvailabilityOverride);
    }

    public void DeleteTimeSlotAvailabilityOverridesByEventId(int eventId)
    {
        // RemoveRange enumerates the filtered query, loading every override of the event so each
        // can be marked deleted; an event with no overrides removes nothing.
        DbContext.TimeSlotAvailabilityOverrides.RemoveRange(
            DbContext.TimeSlotAvailabilityOverrides.Where(tsao => tsao.EventId == eventId));
    }

    public TimeSlotAvailabilityOverride? GetTimeSlotAvailabilityOverride(int timeSlotDefinitionId,
        int? eventId = null)
    {
        var timeSlotAvailabilityOverridesQry = DbContext.TimeSlotAvailabilityOverrides
            .Where(tsao => tsao.TimeSlotDefinitionId == timeSlotDefinitionId).AsQueryable();

        // The event filter is added only when an id is given; without one, an override for the
        // time slot definition from any event can be returned.
        if (eventId.HasValue)
            timeSlotAvailabilityOverridesQry = timeSlotAvailabilityOverridesQry.Where(tsao => tsao.EventId == eventId);

        // No ordering is applied, so when several rows match, the database decides which comes
        // first; null is returned when none match.
        return timeSlotAvailabilityOverridesQry.FirstOrDefault();
    }
}
