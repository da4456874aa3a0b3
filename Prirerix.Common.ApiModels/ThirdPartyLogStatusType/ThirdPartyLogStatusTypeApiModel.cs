/*
 * Id and description pairs for third-party log status types, plus a wrapper holding a list of
 * them.
 */
namespace Prirerix.Common.ApiModels.ThirdPartyLogStatusType
{
    public class ThirdPartyLogStatusTypeApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class ThirdPartyLogStatusTypesApiModel
    {
        public System.Collections.Generic.IList<ThirdPartyLogStatusTypeApiModel> ThirdPartyLogStatusTypes { get; set; }
    }
}
