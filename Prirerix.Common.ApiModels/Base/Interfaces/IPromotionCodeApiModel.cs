/*
 * One promotion code: long ids for itself and its promotion, the code text and a used flag.
 */
namespace Prirerix.Common.ApiModels.Base.Interfaces;

public interface IPromotionCodeApiModel
{
    long Id { get; set; }

    long PromotionId { get; set; }

    string Code { get; set; }

    bool IsUsed { get; set; }
}
