/*
 * A right that can be granted, with its group, optional parent right and sort position.
 */
namespace Prirerix.Common.ApiModels.Right
{
    public class AssignableRightApiModel
    {
        public int Id { get; set; }

        public int RightsGroupId { get; set; }

        public int? ParentRightId { get; set; }

        public int SortOrder { get; set; }

        public AssignableRightApiModel() { }
    }
}
