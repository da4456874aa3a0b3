namespace Prirerix.PCClient.Models.Base;

/// <summary>
/// Base of all stored models: the integer key.
/// </summary>
public abstract class BaseModel : IBaseModel
{
    public int Id { get; set; }
}
