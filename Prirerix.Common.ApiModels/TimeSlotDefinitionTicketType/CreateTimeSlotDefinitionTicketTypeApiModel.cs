/*
 * Input pair naming a time slot definition and a ticket type to be linked, with no validation
 * attributes.
 */
namespace Prirerix.Common.ApiModels.TimeSlotDefinitionTicketType
{
    public class CreateTimeSlotDefinitionTicketTypeApiModel
    {
        #region Properties
        public int TimeSlotDefinitionId { get; set; }
        public int TicketTypeId { get; set; }

        #endregion Properties
    }
}
