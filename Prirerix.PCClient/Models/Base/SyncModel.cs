namespace Prirerix.PCClient.Models.Base;

/// <summary>
/// Stored model that is synchronized with the online service.
/// </summary>
public abstract class SyncModel : BaseModel, ISyncModel
{
    public bool HasToBeSynchronized { get; set; }

    public DateTime LastTimeSynchronized { get; set; }
}
