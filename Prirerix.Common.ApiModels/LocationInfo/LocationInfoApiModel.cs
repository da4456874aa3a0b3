/*
 * Extends the base location info model with a required positive id and paths to the stored banner
 * and logo images. The entity constructor sets only Id itself, so the two image paths stay null
 * until assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.LocationInfo
{
    public class LocationInfoApiModel : Base.LocationInfoApiModel
    {
        /// <summary>
        /// A missing Id binds as 0, which Range rejects; Required alone passes for a non-nullable
        /// int.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public string BannerImagePath { get; set; }

        public string LogoImagePath { get; set; }

        public LocationInfoApiModel() : base() { }

        public LocationInfoApiModel(Model.LocationInfo locationInfo) : base(locationInfo)
        {
            Id = locationInfo.Id;
        }
    }
}
