/*
 * Id and description pairs for third-party log object types, plus a wrapper holding a list of
 * them.
 */
namespace Prirerix.Common.ApiModels.ThirdPartyLogObjectType
{
    public class ThirdPartyLogObjectTypeApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }

    public class ThirdPartyLogObjectTypesApiModel
    {
        public System.Collections.Generic.IList<ThirdPartyLogObjectTypeApiModel> ThirdPartyLogObjectTypes { get; set; }
    }
}
