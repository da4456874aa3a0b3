/*
 * Holds a location's name, description, address, links, images, route and opening hours in one
 * language, and implements IGlobalizedEntity.
 */
using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

/// <summary>
/// Texts and images of a location in one language.
/// </summary>
[Serializable]
public class LocationInfo : BaseEntity, IGlobalizedEntity
{
    public int Id { get; set; }
    /// <summary>
    /// LocationId and LanguageId tie the row to its Location and language; both are non-nullable
    /// and default to 0 when unset.
    /// </summary>
    public int LocationId { get; set; }
    public int LanguageId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string City { get; set; }
    /// <summary>
    /// Url and UrlGoogleMap are plain strings, and no format is checked in this class.
    /// </summary>
    public string Url { get; set; }
    public string UrlGoogleMap { get; set; }
    public string BannerImage { get; set; }
    public string LogoImage { get; set; }
    public string RouteDescription { get; set; }
    public string OpeningHours { get; set; }
    public virtual Location Location { get; set; }
}
