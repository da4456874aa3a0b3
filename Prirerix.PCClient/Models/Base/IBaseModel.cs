/*
 * Declares the single member shared by the models: a settable int Id.
 */
namespace Prirerix.PCClient.Models.Base;

public interface IBaseModel
{
    int Id { get; set; }
}
