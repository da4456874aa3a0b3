/*
 * Event model with a validated Id, built either empty or from a Model.Event. The base constructor
 * copies the shared fields before Id is set.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    public class EventApiModel : Base.EventApiModel
    {
        /// <summary>
        /// An int can never be null, so Range does the real check: it rejects 0, the value an
        /// omitted Id gets, and any negative number.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// Lets deserializers and model binders create an empty instance.
        /// </summary>
        public EventApiModel()
        {
        }

        public EventApiModel(Model.Event theEvent)
            : base(theEvent)
        {
            Id = theEvent.Id;
        }
    }
}
