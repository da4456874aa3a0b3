/*
 * Converts between CurrencyEnum and ISO 4217 codes. Members are named by their three-letter code,
 * so text conversion uses the member name, while the numeric code is read from each member's
 * CurrencyISO4217Attribute by reflection. The strict converters throw on an unknown code, and
 * TryToCurrencyEnum falls back to CHF.
 */
using System;
using System.Reflection;
using Prirerix.Common.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class CurrencyEnumExtension
    {
        public static string ToThreeLettersIsoCode(this CurrencyEnum currency)
        {
            return currency.ToString();
        }

        public static CurrencyEnum ToCurrencyEnum(string isoCode)
        {
            foreach (CurrencyEnum item in Enum.GetValues(typeof(CurrencyEnum)))
            {
                // The comparison ignores case, so "eur" and "EUR" both match; a null or unknown
                // code matches nothing and reaches the throw below.
                if (string.Equals(item.ToString(), isoCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    return item;
                }
            }

            throw new ArgumentException("Invalid currency.");
        }

        public static CurrencyEnum ToCurrencyEnum(string isoCode, string defaultCurrencyIsoCode)
        {
            // If isoCode is unknown, the default code is parsed strictly, so an unknown default
            // throws ArgumentException.
            return !TryToCurrencyEnum(isoCode, out var currency) ? ToCurrencyEnum(defaultCurrencyIsoCode) : currency;
        }

        public static bool TryToCurrencyEnum(string isoCode, out CurrencyEnum currency)
        {
            foreach (CurrencyEnum item in Enum.GetValues(typeof(CurrencyEnum)))
            {
                if (string.Equals(item.ToString(), isoCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    currency = item;
                    return true;
                }
            }

            currency = CurrencyEnum.CHF;

            return false;
        }

        public static int ToIdFromCurrencyIsoCode(string isoCode)
        {
            // The bool result is ignored: an unknown code yields CHF's numeric id instead of an
            // error.
            TryToCurrencyEnum(isoCode, out CurrencyEnum currency);
            return (int)currency;
        }

        public static CurrencyEnum ToEnumFromNumericCode(int numericCode)
        {
            // Scans the public static fields, which are the enum members. Members without the
            // attribute are skipped, and a number with no match throws.
            foreach (FieldInfo field in typeof(CurrencyEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var currencyAttribute = field.GetCustomAttribute<CurrencyISO4217Attribute>();
                if (currencyAttribute is not null && currencyAttribute.Num == numericCode)
                {
                    return (CurrencyEnum) field.GetValue(null);
                }
            }

            throw new ArgumentException("Invalid currency.");
        }
    }
}
