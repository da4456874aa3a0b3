/*
 * Event charge settings: commission, click price and an optional minimum fee.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface IEventCalculationDefinition : IBaseEntity
    {
        decimal Commission { get; set; }

        decimal ClickPrice { get; set; }

        decimal? MinimumFee { get; set; }
    }
}
