/*
 * Declares the two base members, Commit and ClearTracker, that each repository interface here
 * extends.
 */
namespace Prirerix.PCClient.Repositories.Base;

public interface IPcClientRepository
{
    void Commit();
    void ClearTracker();
}
