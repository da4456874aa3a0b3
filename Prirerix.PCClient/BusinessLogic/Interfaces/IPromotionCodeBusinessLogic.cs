/*
 * Declares a lookup of one promotion code by id, which may return null.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPromotionCodeBusinessLogic
{
    PromotionCode? GetPromotionCodeById(int id);
}
