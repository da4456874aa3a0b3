/*
 * Stores and looks up TimeSlotDefinition rows in PcClientDbContext. Bulk inserts use AddRange
 * directly, while single inserts and all updates go through the base class helpers. The plural
 * update repeats the single one for each item. Lookups filter by id, by a list of ids, or by last
 * synchronization time.
 */
using System.Diagnostics.CodeAnalysis;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

[ExcludeFromCodeCoverage]
public class TimeSlotDefinitionRepository : PcClientRepository, ITimeSlotDefinitionRepository
{
    public TimeSlotDefinitionRepository(PcClientDbContext dbContext) : base(dbContext)
    {
    }

    public IDictionary<int, TimeSlotDefinition> GetTimeSlotDefinitionsByTimeSlotIds(IList<int> timeSlotIds)
    {
        // Ids with no matching row are simply absent from the dictionary, and ToDictionary throws
        // if two rows share an Id.
        return DbContext.TimeSlotDefinitions.Where(tsd => timeSlotIds.Contains(tsd.Id)).ToDictionary(tsd => tsd.Id);
    }

    public void InsertTimeSlotDefinitions(IList<TimeSlotDefinition> timeSlotDefinitions)
    {
        DbContext.TimeSlotDefinitions.AddRange(timeSlotDefinitions);
    }

    public void InsertTimeSlotDefinition(TimeSlotDefinition timeSlotDefinition)
    {
        Insert<TimeSlotDefinition>(timeSlotDefinition);
    }

    public void UpdateTimeSlotDefinitions(IList<TimeSlotDefinition> timeSlotDefinitions)
    {
        foreach (var timeSlotDefinition in timeSlotDefinitions)
            UpdateTimeSlotDefinition(timeSlotDefinition);
    }

    public void UpdateTimeSlotDefinition(TimeSlotDefinition timeSlotDefinition)
    {
        Update<TimeSlotDefinition>(timeSlotDefinition);
    }

    public IList<TimeSlotDefinition> GetTimeSlotDefinitionByLastTimeSynchronized(DateTime lastTimSynchronized)
    {
        // The comparison is inclusive: with a cutoff of 10:00, rows synchronized at 09:59 or
        // exactly 10:00 are returned, and later ones are not.
        return DbContext.TimeSlotDefinitions.Where(tsd => tsd.LastTimeSynchronized <= lastTimSynchronized).ToList();
    }

    public TimeSlotDefinition? GetTimeSlotDefinitionById(int timeSlotDefinitionId)
    {
        // Returns null when no definition has that id.
        return DbContext.TimeSlotDefinitions.FirstOrDefault(tsd => tsd.Id == timeSlotDefinitionId);
    }

    public IList<TimeSlotDefinition> GetTimeSlotDefinitionsByIds(IList<int> timeSlotDefinitionIds)
    {
        return DbContext.TimeSlotDefinitions.Where(tsd =>
            timeSlotDefinitionIds.Contains(tsd.Id)).ToList();
    }
}
