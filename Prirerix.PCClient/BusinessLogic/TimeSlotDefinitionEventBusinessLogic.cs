/*
 * Reads the time slot definition links of an event, passing the event id and include flag directly
 * to the event link repository.
 */
using Prirerix.Common.ApiModels.TimeSlotSchedule;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TimeSlotDefinitionEventBusinessLogic : ITimeSlotDefinitionEventBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITimeSlotDefinitionEventRepository _timeSlotDefinitionEventRepository;
        private readonly ITimeSlotDefinitionTicketTypeRepository _timeSlotDefinitionTicketTypeRepository;
        private readonly ITimeSlotDefinitionRepository _timeSlotDefinitionRepository;

        /// <summary>
        /// All four dependencies are stored as given, with no null checks.
        /// </summary>
        public TimeSlotDefinitionEventBusinessLogic(VellaTro vellaTro,
            ITimeSlotDefinitionEventRepository timeSlotDefinitionEventRepository,
            ITimeSlotDefinitionTicketTypeRepository timeSlotDefinitionTicketTypeRepository,
            ITimeSlotDefinitionRepository timeSlotDefinitionRepository)
        {
            _vellaTro = vellaTro;
            _timeSlotDefinitionEventRepository = timeSlotDefinitionEventRepository;
            _timeSlotDefinitionTicketTypeRepository = timeSlotDefinitionTicketTypeRepository;
            _timeSlotDefinitionRepository = timeSlotDefinitionRepository;
        }

        /// <summary>
        /// includeTimeSlotDefinition defaults to false and is forwarded unchanged; the result list
        /// comes straight from the repository.
        /// </summary>
        public IList<TimeSlotDefinitionEvent> GetTimeSlotDefinitionEventsByEventId(int eventId, bool includeTimeSlotDefinition = false)
        {
            return _timeSlotDefinitionEventRepository.GetTimeSlotDefinitionEventsByEventId(eventId, includeTimeSlotDefinition);
        }
    }
}
