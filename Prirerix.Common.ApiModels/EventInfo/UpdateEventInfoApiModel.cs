/*
 * Input for updating event info in one language. It uses the same language check and text limits
 * as creation, and adds a positive Id naming the record.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class UpdateEventInfoApiModel : Base.EventInfoApiModel
    {
        /// <summary>
        /// Range rejects 0, the value left when the id is omitted, and any negative id.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// The language must be a defined LanguageEnum value.
        /// </summary>
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public override int LanguageId { get; set; }

        /// <summary>
        /// "" passes while null fails; the length caps are 100 for Name, 250 for the ticket
        /// organizer name and 1000 for the short description.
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
