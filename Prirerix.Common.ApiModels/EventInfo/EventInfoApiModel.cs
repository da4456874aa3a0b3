/*
 * Event info as returned to clients: the base fields, a validated Id and paths to the banner,
 * flyer, listing and terms files.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class EventInfoApiModel : Base.EventInfoApiModel
    {
        /// <summary>
        /// Range rejects 0 and negatives; an int is never null, so Required alone would not catch a
        /// missing Id.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string BannerImagePath { get; set; }
        public string FlyerImagePath { get; set; }
        public string ListingImagePath { get; set; }
        public string TermsOfServiceFilePath { get; set; }

        public EventInfoApiModel()
        {
        }

        /// <summary>
        /// Copies only Id beyond the base fields. The four path properties are declared here, so
        /// they stay null until assigned.
        /// </summary>
        public EventInfoApiModel(Model.EventInfo eventInfo)
            : base(eventInfo)
        {
            Id = eventInfo.Id;
        }
    }
}
