/*
 * Update input with exactly the fields and validation of ManageEvents.EventApiModel. Constructors
 * are not inherited, so only the parameterless one exists here.
 */
namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    public class UpdateEventApiModel : EventApiModel
    {
    }
}
