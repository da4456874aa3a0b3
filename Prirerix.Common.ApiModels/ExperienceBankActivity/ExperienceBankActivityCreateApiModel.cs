/*
 * Reuses the base activity fields and their validation unchanged as the create request body.
 */
namespace Prirerix.Common.ApiModels.ExperienceBankActivity
{
    public class ExperienceBankActivityCreateApiModel : Base.ExperienceBankActivityApiModel
    {
    }
}
