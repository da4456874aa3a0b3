using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models;

/// <summary>
/// Order created on this client, stored apart from Order.
/// </summary>
public class LocalOrder : BaseOrder, IBaseModel
{
}
