/*
 * Contract with a single asynchronous call that syncs currency conversions.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface ICurrencyConversionBusinessLogic
    {
        Task SyncCurrencyConversions();
    }
}
