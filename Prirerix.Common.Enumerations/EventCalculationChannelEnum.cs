/*
 * Pairs each sales channel with whether the price is zero. Kostenlos has only a zero-price member,
 * and every other channel has both.
 */
namespace Prirerix.Common.Enumerations
{
    public enum EventCalculationChannelEnum
    {
        OrganizerPriceZero = 1,
        OrganizerPriceNonZero = 2,
        OrganizerPOSPriceZero = 3,
        OrganizerPOSPriceNonZero = 4,
        ReservationPriceZero = 5,
        ReservationPriceNonZero = 6,
        CreditCardPriceZero = 7,
        CreditCardPriceNonZero = 8,
        KostenlosPriceZero = 9,
        ExtAPIPriceZero = 10,
        ExtAPIPriceNonZero = 11,
        ExperienceBankPriceZero = 12,
        ExperienceBankPriceNonZero = 13
    }
}
