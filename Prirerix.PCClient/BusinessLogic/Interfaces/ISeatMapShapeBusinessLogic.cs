/*
 * Declares one asynchronous sync of seat map shapes that takes no arguments.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ISeatMapShapeBusinessLogic
{
    Task SyncSeatMapShape();
}
