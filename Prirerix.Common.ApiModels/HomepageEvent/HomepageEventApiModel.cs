/*
 * The read-side homepage event, adding the Id, audit fields, the five stored image strings, and
 * LanguageId, RegionId and EventGenreId to the shared base fields. LanguageId is stored as a plain
 * int here, unlike the enum on the create model.
 */
using System;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    [Serializable]
    public class HomepageEventApiModel : BaseHomepageEventApiModel
    {
        public int Id { get; set; }
        
        public DateTime DateCreated { get; set; }
        
        public DateTime? DateModified { get; set; }
        
        public int CreatedBy { get; set; }
        
        public int? ModifiedBy { get; set; }

        public string DesktopImage { get; set; }
        
        public string DesktopTopImage { get; set; }

        public string TabletImage { get; set; }

        public string TabletTopImage { get; set; }

        public string MobileImage { get; set; }

        public int LanguageId { get; set; }

        public int? RegionId { get; set; }

        public int? EventGenreId { get; set; }

        /// <summary>
        /// Computed on every read by casting LanguageId to LanguageEnum and calling
        /// ToIsoCodeLanguage. The C# cast itself never fails, even for an int with no matching enum
        /// member.
        /// </summary>
        public string IsoCode => ((Enumerations.LanguageEnum) LanguageId).ToIsoCodeLanguage();
    }
}
