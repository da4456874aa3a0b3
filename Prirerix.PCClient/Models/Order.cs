using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models;

/// <summary>
/// Order whose id comes from outside the local database.
/// </summary>
public partial class Order : BaseOrder, IBaseModel
{
}
