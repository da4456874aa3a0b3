/*
 * Empty base type that several API models derive from, holding no state.
 */
namespace Prirerix.Common.ApiModels.Base
{
    public class BaseApiModel
    {
        public BaseApiModel()
        {
        }
    }
}
