/*
 * Builds a point-of-sale billing's reference number with a trailing check digit, then stores and
 * returns it.
 */
using Prirerix.Common.Security;

namespace Prirerix.Common.Model.Extensions
{
    public static class PointOfSaleBillingExtensions
    {
        /// <summary>
        /// The layout is the fixed prefix, a "1", InvoiceNr padded to 9 and Id padded to 10, which
        /// makes 26 characters before the check digit.
        /// </summary>
        public static string CreateReferenceNumber(this PointOfSaleBilling pointOfSaleBilling)
        {
            var resultReferenceNumber = "936276" + "1";
            resultReferenceNumber += pointOfSaleBilling.InvoiceNr.ToString().PadLeft(9, '0');
            resultReferenceNumber += pointOfSaleBilling.Id.ToString().PadLeft(10, '0');
            var parityDigit = ParityDigit.Generate(resultReferenceNumber);
            resultReferenceNumber += parityDigit;

            pointOfSaleBilling.ReferenceNr = resultReferenceNumber;

            return resultReferenceNumber;
        }
    }
}
