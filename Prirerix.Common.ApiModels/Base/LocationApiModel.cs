/*
 * Carries a location's country, active flag, coordinates, contact data, default language,
 * organizer link and timestamps through the API. The data annotations are checked when a bound
 * model is validated, and the second constructor fills every property straight from a
 * Model.Location entity.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class LocationApiModel : BaseApiModel
    {
        [Required]
        [EnumDataType(typeof(CountryEnum))]
        public virtual int CountryId { get; set; }

        public bool IsActive { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        [MaxLength(50)]
        public string Phone { get; set; }

        [MaxLength(200)]
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string Email { get; set; }

        [EnumDataType(typeof(LanguageEnum))]
        public virtual int StandardLanguageId { get; set; }

        public int? OrganizerId { get; set; }

        #region Metadata Fields

        public virtual System.DateTime DateCreated { get; set; }

        public virtual System.DateTime DateEdited { get; set; }

        #endregion

        #region Empty Constructors

        public LocationApiModel()
        {
        }

        #endregion

        #region Other Constructors

        /// <summary>
        /// Each value is copied one to one with no conversion; a null location throws on the first
        /// read.
        /// </summary>
        public LocationApiModel(Model.Location location)
        {
            CountryId = location.CountryId;
            IsActive = location.IsActive;
            Latitude = location.Latitude;
            Longitude = location.Longitude;
            Phone = location.Phone;
            Email = location.Email;
            StandardLanguageId = location.StandardLanguageId;
            OrganizerId = location.OrganizerId;
            DateCreated = location.DateCreated;
            DateEdited = location.DateEdited;
        }

        #endregion
    }
}
