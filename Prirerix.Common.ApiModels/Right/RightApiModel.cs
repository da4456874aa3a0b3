/*
 * A right with its description, rights group, optional parent right and sort position.
 */
namespace Prirerix.Common.ApiModels.Right
{
    public class RightApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }
        
        public int RightsGroupId { get; set; }
        
        public int? ParentRightId { get; set; }

        public int SortOrder { get; set; }

        public RightApiModel() { }
    }
}
