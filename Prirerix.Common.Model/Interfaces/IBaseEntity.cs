namespace Prirerix.Common.Model.Interfaces
{
    /// <summary>
    /// Marker of model entities.
    /// </summary>
    public interface IBaseEntity
    {
    }
}
