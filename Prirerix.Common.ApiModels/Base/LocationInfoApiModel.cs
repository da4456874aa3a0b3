/*
 * Holds one language's text for a location, keyed by LocationId and LanguageId: name, description,
 * address parts, links, images, route and opening hours. Incoming requests bind through the empty
 * constructor and are checked by the data annotations. The other constructor copies a
 * Model.LocationInfo entity field by field.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class LocationInfoApiModel : BaseApiModel
    {
        /// <summary>
        /// Required never fails on a non-nullable int, so Range is what rejects the default 0.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int LocationId { get; set; }

        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public virtual int LanguageId { get; set; }

        [Required]
        [MaxLength(200)]
        public string Name { get; set; }

        public string Description { get; set; }

        [MaxLength(200)]
        public string Street { get; set; }

        [MaxLength(200)]
        public string StreetNumber { get; set; }

        [Required]
        [MaxLength(200)]
        public string PostalCode { get; set; }

        [Required]
        [MaxLength(200)]
        public string City { get; set; }

        /// <summary>
        /// The framework's URL format check applies here and null passes it; UrlGoogleMap below
        /// carries only the length limit.
        /// </summary>
        [MaxLength(255)]
        [Url]
        public string Url { get; set; }

        [MaxLength(255)]
        public string UrlGoogleMap { get; set; }

        #region Picture Properties
        public string BannerImage { get; set; }

        public string LogoImage { get; set; }
        #endregion

        public string RouteDescription { get; set; }

        [MaxLength(200)]
        public string OpeningHours { get; set; }

        #region Empty constructor

        public LocationInfoApiModel()
        {
        }

        #endregion

        #region Other constructors

        /// <summary>
        /// Every property, StreetNumber included, is copied without conversion; a null entity
        /// throws on the first read.
        /// </summary>
        public LocationInfoApiModel(Model.LocationInfo locationInfo)
        {
            LocationId = locationInfo.LocationId;
            LanguageId = locationInfo.LanguageId;
            Name = locationInfo.Name;
            Description = locationInfo.Description;
            Street = locationInfo.Street;
            PostalCode = locationInfo.PostalCode;
            City = locationInfo.City;
            Url = locationInfo.Url;
            UrlGoogleMap = locationInfo.UrlGoogleMap;
            BannerImage = locationInfo.BannerImage;
            LogoImage = locationInfo.LogoImage;
            RouteDescription = locationInfo.RouteDescription;
            OpeningHours = locationInfo.OpeningHours;
            StreetNumber = locationInfo.StreetNumber;
        }

        #endregion
    }
}
