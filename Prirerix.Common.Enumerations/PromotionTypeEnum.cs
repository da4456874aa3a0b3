/*
 * Lists promotion kinds with fixed values 1 to 4; 0 names none.
 */
namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PromotionTypeEnum
    /// </summary>
    public enum PromotionTypeEnum
    {
        RebateCodes = 1,
        UnlockCodes = 2,
        ValueVouchers = 3,
        Subscriptions = 4
    }
}
