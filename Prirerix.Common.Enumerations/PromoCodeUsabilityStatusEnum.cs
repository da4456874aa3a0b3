using Prirerix.Common.Enumerations.Resources.PromoCodeApplicationResultEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// None at 0 has no description, unlike the other members, so it is the default value and has
    /// no text to show.
    /// </summary>
    public enum PromoCodeUsabilityStatusEnum
    {
        /// <summary>
        /// NoCodeSubmitted is 1, not 0, so these values are not interchangeable with
        /// PromoCodeApplicationResultEnum even where keys match.
        /// </summary>
        None = 0,
        /// <summary>
        /// No promotion code has been submitted.
        /// This means free gifts can be added.
        /// </summary>
        [LocalizedDescription("NoPromotionCodeSubmitted", typeof(PromoCodeApplicationResultEnumDescriptions))]
        NoCodeSubmitted = 1,
        /// <summary>
        /// The submitted promotion code does not exist.
        /// This means we cannot add gifts because we don't have code to not expose gifts for existing codes.
        /// </summary>
        [LocalizedDescription("SubmittedPromotionCodeDoesNotExist", typeof(PromoCodeApplicationResultEnumDescriptions))]
        NotExist = 2,
        /// <summary>
        /// The submitted promotion code has already been used.
        /// This means we cannot add gifts because the code has already been consumed and therefore can't be used with anything
        ///     (free gifts included).
        /// </summary>
        [LocalizedDescription("PromotionCodeAlreadyUsed", typeof(PromoCodeApplicationResultEnumDescriptions))]
        AlreadyUsed = 3,
        /// <summary>
        /// The submitted promotion code is a usable gift code.
        /// This means we cannot add gifts because the exisiting promotion code can't be used with new free gifts.
        /// </summary>
        [LocalizedDescription("SubmittedGiftInsteadOfPromotionCode", typeof(PromoCodeApplicationResultEnumDescriptions))]
        GiftCode = 4,
        /// <summary>
        /// The submitted promotion code failed preliminary fail checks. Typically check when there is registered price.
        /// This means we cannot add gifts because the promotion code would fail anyway when being redeemed.
        /// </summary>
        [LocalizedDescription("NotUsablePromoCode", typeof(PromoCodeApplicationResultEnumDescriptions))]
        NotUsable = 5,
        /// <summary>
        /// The submitted promotion code passes preliminary checks.
        /// This means add gifts requests with the promotion code can succeed if associated to a price and once used.
        /// </summary>
        [LocalizedDescription("ThanksForUsePromoCode", typeof(PromoCodeApplicationResultEnumDescriptions))]
        Usable = 6,
        /// <summary>
        /// Uses the same text key as AlreadyUsed, so both statuses show the same message and only
        /// the value tells them apart.
        /// </summary>
        [LocalizedDescription("PromotionCodeAlreadyUsed", typeof(PromoCodeApplicationResultEnumDescriptions))]
        AlreadyUsedButVisible = 7,
        /// <summary>
        /// Shares the resource type with PromoCodeApplicationResultEnum, so its key has to exist
        /// there too.
        /// </summary>
        [LocalizedDescription("UsableInPaymentDeliveryPage", typeof(PromoCodeApplicationResultEnumDescriptions))]
        UsableInPaymentDeliveryPage = 8,
    }
}
