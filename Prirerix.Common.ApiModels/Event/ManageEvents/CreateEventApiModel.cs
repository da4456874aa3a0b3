/*
 * Input for creating an event. It adds to the shared base event fields a language code that must
 * be present and pass ValidateLanguageCode.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations.ValidationAttributes;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    /// <summary>
    /// The Base. prefix is needed because, inside this namespace, a plain EventApiModel would
    /// resolve to ManageEvents.EventApiModel.
    /// </summary>
    public class CreateEventApiModel : Base.EventApiModel
    {
        [Required]
        [ValidateLanguageCode]
        public string LanguageCode { get; set; }
    }
}
