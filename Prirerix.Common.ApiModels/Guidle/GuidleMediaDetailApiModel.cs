/*
 * Declares GuidleMediaDetailApiModel, a class with no properties or methods.
 */
namespace Prirerix.Common.ApiModels.Guidle
{
    public class GuidleMediaDetailApiModel
    {
    }
}
