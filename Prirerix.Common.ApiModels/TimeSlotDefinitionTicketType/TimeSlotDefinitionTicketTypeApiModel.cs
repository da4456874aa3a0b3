/*
 * Pairs a time slot definition with a ticket type and an optional sales cap, and can be filled
 * from the Model.TimeSlotDefinitionTicketType entity.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.TimeSlotDefinitionTicketType
{
    public class TimeSlotDefinitionTicketTypeApiModel
    {
        /// <summary>
        /// These attributes apply to TimeSlotDefinitionId below, since the region directive does
        /// not separate them, so that id must be at least 1.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]

        #region Properties
        public int TimeSlotDefinitionId { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTypeId { get; set; }
        public int? MaxTicketsSold { get; set; }
        #endregion Properties

        public TimeSlotDefinitionTicketTypeApiModel()
        {

        }
        /// <summary>
        /// Copies the three values; a null entity throws NullReferenceException.
        /// </summary>
        public TimeSlotDefinitionTicketTypeApiModel(Model.TimeSlotDefinitionTicketType timeSlotDefinitionTicketType)
        {
            TimeSlotDefinitionId = timeSlotDefinitionTicketType.TimeSlotDefinitionId;
            TicketTypeId = timeSlotDefinitionTicketType.TicketTypeId;
            MaxTicketsSold = timeSlotDefinitionTicketType.MaxTicketsSold;
        }
    }
}
