/*
 * Copies one point-of-sale charge rule from its API model onto a local PosChargeItem in place. It
 * overwrites the Id and the charge group link, the FromPrice and ToPrice bounds, the fixed charge
 * with its currency, the percentage and the VAT flag. Every value is taken as it is.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class PosChargeItemExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local PosChargeItem.
    /// </summary>
    public static void MapPosChargeItemApiModel(this PosChargeItem posChargeItem, Prirerix.Common.ApiModels.PosChargeItem.PosChargeItemApiModel posChargeItemApiModel)
    {
        posChargeItem.Id = posChargeItemApiModel.Id;
        posChargeItem.PosChargeGroupId = posChargeItemApiModel.PosChargeGroupId;
        posChargeItem.TypeOfCharge = posChargeItemApiModel.TypeOfCharge;
        posChargeItem.FromPrice = posChargeItemApiModel.FromPrice;
        posChargeItem.ToPrice = posChargeItemApiModel.ToPrice;
        posChargeItem.Charge = posChargeItemApiModel.Charge;
        posChargeItem.Currency = posChargeItemApiModel.Currency;
        posChargeItem.ChargePercentage = posChargeItemApiModel.ChargePercentage;
        posChargeItem.NoPosVatToAdd = posChargeItemApiModel.NoPosVatToAdd;
    }
}
