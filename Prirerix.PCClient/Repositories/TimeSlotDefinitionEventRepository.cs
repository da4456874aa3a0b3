/*
 * Maintains rows that tie an event id to a TimeSlotDefinition, through the shared
 * PcClientDbContext. Deletes and inserts are staged as tracked changes, and updates go one entity
 * at a time through the base class. The event lookup can also load the linked definition on
 * request.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

[ExcludeFromCodeCoverage]
public class TimeSlotDefinitionEventRepository : PcClientRepository, ITimeSlotDefinitionEventRepository
{
    public TimeSlotDefinitionEventRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public void DeleteTimeSlotDefinitionEvents(int eventId)
    {
        // Loads every row of the event and marks each one deleted; they leave the database only on
        // the next SaveChanges.
        DbContext.TimeSlotDefinitionEvents.RemoveRange(
            DbContext.TimeSlotDefinitionEvents.Where(tslde => tslde.EventId == eventId));
    }

    public void InsertTimeSlotDefinitionEvents(IList<TimeSlotDefinitionEvent> timeSlotDefinitionEvents)
    {
        DbContext.TimeSlotDefinitionEvents.AddRange(timeSlotDefinitionEvents);
    }

    public void UpdateTimeSlotDefinitionEvents(IList<TimeSlotDefinitionEvent> timeSlotDefinitionEvents)
    {
        foreach (var timeSlotDefinitionEvent in timeSlotDefinitionEvents)
            UpdateTimeSlotDefinitionEvent(timeSlotDefinitionEvent);
    }

    public void UpdateTimeSlotDefinitionEvent(TimeSlotDefinitionEvent timeSlotDefinitionEvent)
    {
        Update<TimeSlotDefinitionEvent>(timeSlotDefinitionEvent);
    }

    public IList<TimeSlotDefinitionEvent> GetTimeSlotDefinitionEventsByEventId(int eventId,
        bool includeTimeSlotDefinition = false)
    {
        var timeSlotDefinitionEventsQry =
            DbContext.TimeSlotDefinitionEvents.Where(tsldtt => tsldtt.EventId == eventId);

        // Without this Include, the TimeSlotDefinition navigation of each returned row stays
        // unloaded.
        if (includeTimeSlotDefinition)
            timeSlotDefinitionEventsQry = timeSlotDefinitionEventsQry.Include(tslde => tslde.TimeSlotDefinition);


        return timeSlotDefinitionEventsQry.ToList();
    }
}
