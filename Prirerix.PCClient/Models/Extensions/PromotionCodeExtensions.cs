namespace Prirerix.PCClient.Models.Extensions;

public static class PromotionCodeExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local PromotionCode.
    /// </summary>
    public static PromotionCode MapPromotionCodeApiModel(this PromotionCode promotionCode, Prirerix.Common.ApiModels.Base.PromotionCodeApiModel promotionCodeApiModel)
    {
        promotionCode.Id = (int)promotionCodeApiModel.Id;
        promotionCode.PromotionId = (int)promotionCodeApiModel.PromotionId;
        promotionCode.Code = promotionCodeApiModel.Code;
        promotionCode.IsUsed = promotionCodeApiModel.IsUsed;
        return promotionCode;
    }
}
