/*
 * Id and description pairs for third-party log action types, plus a wrapper holding a list of
 * them.
 */
namespace Prirerix.Common.ApiModels.ThirdPartyLogActionType
{
    public class ThirdPartyLogActionTypeApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class ThirdPartyLogActionTypesApiModel
    {
        public System.Collections.Generic.IList<ThirdPartyLogActionTypeApiModel> ThirdPartyLogActionTypes { get; set; }
    }
}
