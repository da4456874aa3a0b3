using Prirerix.Common.Model.Interfaces;

namespace Prirerix.PCClient.Models.Base;

/// <summary>
/// Shared order shape for both synced and locally created orders.
/// </summary>
public partial class BaseOrder : SyncModel, IOrder, IBaseEntity
{
}
