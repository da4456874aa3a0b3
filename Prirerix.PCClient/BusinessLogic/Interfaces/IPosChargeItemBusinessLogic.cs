/*
 * Declares one asynchronous sync of the charge items in a single charge group, given the group id.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPosChargeItemBusinessLogic
{
    Task SyncPosChargeItems(int posChargeGroupId);
}
