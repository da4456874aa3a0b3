/*
 * Maps a ZoneMap to a seat map model; Name comes from ZoneMapName, and the image, public flag,
 * organizer id and location id copy across unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class SeatMapApiModel
{
    /// <summary>
    /// With AllowEmptyStrings false, Required also rejects empty and whitespace-only names.
    /// </summary>
    [Required(AllowEmptyStrings = false)]
    [MaxLength(50)]
    public string Name { get; set; }


    public string Image { get; set; }

    public bool IsPublic { get; set; }

    public int? OrganizerId { get; set; }

    public int? LocationId { get; set; }


    public SeatMapApiModel() { }

    public SeatMapApiModel(ZoneMap zoneMap)
    {
        Name = zoneMap.ZoneMapName;
        Image = zoneMap.Image;
        IsPublic = zoneMap.IsPublic;
        OrganizerId = zoneMap.OrganizerId;
        LocationId = zoneMap.LocationId;
    }
}
