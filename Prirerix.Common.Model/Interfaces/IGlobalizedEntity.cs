/*
 * Ties an entity to a single language through LanguageId.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface IGlobalizedEntity
    {
        int LanguageId { get; set; }
    }
}
