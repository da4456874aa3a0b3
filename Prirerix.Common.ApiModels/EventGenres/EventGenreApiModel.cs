/*
 * Event genre as sent to clients. It can be built empty or copied field by field from
 * Model.EventGenre.
 */
namespace Prirerix.Common.ApiModels.EventGenres
{
    public class EventGenreApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Value { get; set; }
        public int ParentId { get; set; }
        public int? SortOrder { get; set; }
        public bool FlagNavigation { get; set; }

        public EventGenreApiModel()
        {
        }

        /// <summary>
        /// Copies all six fields, keeping a null SortOrder as null. A null eventGenre throws a
        /// NullReferenceException on the first access.
        /// </summary>
        public EventGenreApiModel(Model.EventGenre eventGenre)
        {
            Id = eventGenre.Id;
            Name = eventGenre.Name;
            Value = eventGenre.Value;
            ParentId = eventGenre.ParentId;
            SortOrder = eventGenre.SortOrder;
            FlagNavigation = eventGenre.FlagNavigation;
        }
    }
}
