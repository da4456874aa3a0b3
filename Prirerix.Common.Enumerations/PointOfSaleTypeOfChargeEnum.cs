namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// PointOfSaleTypeOfChargeEnum
    /// </summary>
    public enum PointOfSaleTypeOfChargeEnum
    {
        /// <summary>
        /// FixedPrice
        /// </summary>
        FixedPrice = 1,
        /// <summary>
        /// Percentage
        /// </summary>
        Percentage = 2
    }
}
