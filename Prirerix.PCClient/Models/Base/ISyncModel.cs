/*
 * Declares sync state for models: a flag marking pending sync and a non-nullable last sync time.
 */
namespace Prirerix.PCClient.Models.Base;

public interface ISyncModel
{
    bool HasToBeSynchronized { get; set; }

    DateTime LastTimeSynchronized { get; set; }
}
