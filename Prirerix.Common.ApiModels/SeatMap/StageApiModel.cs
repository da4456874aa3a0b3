/*
 * Holds a stage title with an integer X and Y position and a Width and Height size.
 */
namespace Prirerix.Common.ApiModels.SeatMap
{
    public class StageApiModel
    {
        public string StageTitle { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
