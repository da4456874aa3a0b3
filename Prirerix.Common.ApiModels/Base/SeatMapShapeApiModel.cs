/*
 * Maps a ZonemapShape to a model holding its id and name; the parameterless constructor serves
 * deserialization.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class SeatMapShapeApiModel
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string Image { get; set; }

    public SeatMapShapeApiModel() { }

    public SeatMapShapeApiModel(ZonemapShape zonemapShape)
    {
        Id = zonemapShape.Id;
        Name = zonemapShape.Name;
    }
}
