using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    /// <summary>
    /// Pairs the alphabetic and numeric ISO 4217 codes on a currency member, for example "CHF" with
    /// 756.
    /// </summary>
    public class CurrencyISO4217Attribute : Attribute
    {
        // CurrencyEnum ISO 4217 3-letter Alphabetic Code
        public string Code { get; }

        // CurrencyEnum ISO 4217 3-digit Numeric Code
        public int Num { get; }

        /// <summary>
        /// Neither argument is checked, so the caller keeps code and number consistent.
        /// </summary>
        public CurrencyISO4217Attribute(string code, int num)
        {
            Code = code;
            Num = num;
        }
    }
}
