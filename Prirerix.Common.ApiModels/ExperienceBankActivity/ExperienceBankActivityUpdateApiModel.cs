/*
 * Reuses the base activity fields and their validation unchanged as the update request body.
 */
namespace Prirerix.Common.ApiModels.ExperienceBankActivity
{
    public class ExperienceBankActivityUpdateApiModel : Base.ExperienceBankActivityApiModel
    {
    }
}
