/*
 * Input for creating event info in one language. It overrides base members to attach validation:
 * the language must be a defined LanguageEnum value and the text fields have length caps.
 */
using Prirerix.Common.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class CreateEventInfoApiModel : Base.EventInfoApiModel
    {
        /// <summary>
        /// EnumDataType fails any int that is not a defined LanguageEnum value.
        /// </summary>
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public override int LanguageId { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets "" through while null still fails; MaxLength then caps the text
        /// at 100 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public override string Name { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(250)]
        public override string OrganizerNameOnTickets { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(1000)]
        public override string ShortDescription { get; set; }
    }
}
