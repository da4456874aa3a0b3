/*
 * Handles rows that pair a TicketType with a TimeSlotDefinition. The queries find a row's event
 * through its TicketType navigation, using TicketType.EventId. Inserts and deletes are staged in
 * PcClientDbContext, and updates go one entity at a time through the base class.
 * GetTimeSlotDefinitionTicketTypes builds its query only from the optional filters that are
 * supplied.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

[ExcludeFromCodeCoverage]
public class TimeSlotDefinitionTicketTypeRepository : PcClientRepository, ITimeSlotDefinitionTicketTypeRepository
{
    public TimeSlotDefinitionTicketTypeRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public void DeleteTimeSlotDefinitionTicketTypesByEventId(int eventId)
    {
        // The filter goes through the TicketType navigation, so the query joins ticket types to
        // match the event; the matching rows are loaded and marked deleted.
        DbContext.TimeSlotDefinitionTicketTypes.RemoveRange(
            DbContext.TimeSlotDefinitionTicketTypes.Where(tsldtt => tsldtt.TicketType.EventId == eventId));
    }

    public void InsertTimeSlotDefinitionTicketTypes(IList<TimeSlotDefinitionTicketType> timeSlotDefinitionTicketTypes)
    {
        DbContext.TimeSlotDefinitionTicketTypes.AddRange(timeSlotDefinitionTicketTypes);
    }

    public void UpdateTimeSlotDefinitionTicketTypes(IList<TimeSlotDefinitionTicketType> timeSlotDefinitionTicketTypes)
    {
        foreach (var timeSlotDefinitionTicketType in timeSlotDefinitionTicketTypes)
            UpdateTimeSlotDefinitionTicketType(timeSlotDefinitionTicketType);
    }

    public void UpdateTimeSlotDefinitionTicketType(TimeSlotDefinitionTicketType timeSlotDefinitionTicketType)
    {
        Update<TimeSlotDefinitionTicketType>(timeSlotDefinitionTicketType);
    }

    public IList<TimeSlotDefinitionTicketType> GetTimeSlotDefinitionTicketTypes(int? eventId = null,
        int? timeSlotDefinitionId = null, bool includeTimeSlotDefinition = false)
    {
        var timeSlotDefinitionTicketTypesQry = DbContext.TimeSlotDefinitionTicketTypes.AsQueryable();

        // Each supplied filter is combined with AND; with no arguments, every row in the table is
        // returned.
        if (eventId != null)
            timeSlotDefinitionTicketTypesQry =
                timeSlotDefinitionTicketTypesQry.Where(tsldtt => tsldtt.TicketType.EventId == eventId);

        if (timeSlotDefinitionId != null)
            timeSlotDefinitionTicketTypesQry =
                timeSlotDefinitionTicketTypesQry.Where(tsldtt => tsldtt.TimeSlotDefinitionId == timeSlotDefinitionId);

        // This Include only loads the related definition and does not narrow the rows.
        if (includeTimeSlotDefinition)
            timeSlotDefinitionTicketTypesQry =
                timeSlotDefinitionTicketTypesQry.Include(tsde => tsde.TimeSlotDefinition);

        return timeSlotDefinitionTicketTypesQry.ToList();
    }
}
