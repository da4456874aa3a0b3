/*
 * Maps a venue with its country, coordinates, contact data and standard language. It also carries
 * navigations to its events, per-language texts, location type links and seat maps.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Venue where events take place; names and texts per language are in LocationInfos.
/// </summary>
[Serializable]
public class Location : BaseEntity
{
    public int Id { get; set; }
    public int CountryId { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// Latitude and Longitude are separately nullable doubles, so one can be set without the other.
    /// </summary>
    public double? Latitude { get; set; }
    public double? Longitude { get; set; }
    public string Phone { get; set; }
    public string Email { get; set; }
    public int StandardLanguageId { get; set; }
    public int? OrganizerId { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateEdited { get; set; }
    public virtual Country Country { get; set; }
    public virtual IList<Event> Events { get; set; }
    public virtual IList<LocationInfo> LocationInfos { get; set; }
    public virtual IList<LocationToLocationType> LocationToLocationTypes { get; set; }
    /// <summary>
    /// Seatmaps holds ZoneMap entities, so the property name differs from the element type name.
    /// </summary>
    public virtual IList<ZoneMap> Seatmaps { get; set; }
}
