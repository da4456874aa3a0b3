/*
 * Names an event by id and name for right assignment choices.
 */
namespace Prirerix.Common.ApiModels.LoginUser
{
    public class AssignableRightsEventApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
