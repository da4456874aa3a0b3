/*
 * Converts LanguageEnum values to and from the culture codes stored in each member's
 * CultureIsoCodeAttribute, and to short descriptions. The lookups from text scan the members in
 * enum order and return the first match. They compare in different ways, so the same input can
 * succeed in one overload and fail in another.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Utilities.Enumerations.Extensions;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class LanguageEnumExtensions
    {
        public static CultureInfo ToCultureInfo(this LanguageEnum languageEnum)
        {
            var currentAttribute = languageEnum.GetAttributeOfType<CultureIsoCodeAttribute>();
            // Builds a CultureInfo from the full stored code, so that code must be a culture name
            // .NET accepts; otherwise the constructor throws CultureNotFoundException.
            return new CultureInfo(currentAttribute.CultureIsoCode);
        }

        public static string ToTwoLettersIsoCodeLanguage(this LanguageEnum languageEnum)
        {
            var languageIsoCode = languageEnum.ToIsoCodeLanguage();
            // Takes the first two characters, so a stored "de-CH" gives "de". A stored code
            // shorter than two characters throws.
            return languageIsoCode.Substring(0, 2);
        }

        public static IList<string> ToTwoLettersIsoCodeLanguageList()
        {
            var isoCodes = new List<string>();
            foreach (LanguageEnum value in Enum.GetValues(typeof(LanguageEnum)))
            {
                // Lower-cased only here, since ToTwoLettersIsoCodeLanguage keeps the stored case.
                // Duplicate codes stay in the list.
                isoCodes.Add(value.ToTwoLettersIsoCodeLanguage().ToLower());
            }

            return isoCodes;
        }

        public static string ToIsoCodeLanguage(this LanguageEnum languageEnum)
        {
            var currentAttribute = languageEnum.GetAttributeOfType<CultureIsoCodeAttribute>();
            return currentAttribute.CultureIsoCode;
        }

        public static string ToShortDescription(this LanguageEnum languageEnum)
        {
            var currentAttribute = languageEnum.GetAttributeOfType<ShortDescriptionAttribute>();
            // Falls back to GetDescription when the member has no ShortDescriptionAttribute.
            return currentAttribute?.ShortDescription ?? languageEnum.GetDescription();
        }
        
        public static LanguageEnum ToLanguageEnum(CultureInfo uiCulture)
        {
            return ToLanguageEnum(uiCulture.TwoLetterISOLanguageName.ToLower());
        }

        public static LanguageEnum ToLanguageEnum(string uiCultureIsoCode)
        {
            foreach (LanguageEnum language in Enum.GetValues(typeof(LanguageEnum)))
            {
                var currentLanguageCode = language.GetAttributeOfType<CultureIsoCodeAttribute>();
                // Compares the whole stored code with the input's first two characters,
                // case-sensitively. Only members whose stored code is exactly two characters can
                // match, and input shorter than two characters throws ArgumentOutOfRangeException.
                if (currentLanguageCode.CultureIsoCode == uiCultureIsoCode.Substring(0, 2))
                {
                    return language;
                }
            }
            throw new ArgumentException(
                "LanguageEnumExtensions.ToLanguageEnum() received an invalid " +
                " or not supported language code ('" + uiCultureIsoCode + "').");
        }
        
        public static LanguageEnum ToLanguageEnum(string uiCultureIsoCode, string defaultLanguage)
        {
            // Tries an exact match first. If that fails, defaultLanguage is resolved with the
            // two-character rule above, which throws if the default fails as well.
            return TryToLanguageEnum(uiCultureIsoCode, out LanguageEnum language)
                ? language
                : ToLanguageEnum(defaultLanguage);
        }

        public static bool TryToLanguageEnum(string uiCultureIsoCode, out LanguageEnum language)
        {
            foreach (LanguageEnum languageEnum in Enum.GetValues(typeof(LanguageEnum)))
            {
                var currentLanguageCode = languageEnum.GetAttributeOfType<CultureIsoCodeAttribute>();
                // Exact, case-sensitive comparison of the full code, unlike the two-character
                // prefix used by ToLanguageEnum. On failure, language is set to the enum's zero
                // value.
                if (currentLanguageCode.CultureIsoCode == uiCultureIsoCode)
                {
                    language = languageEnum;
                    return true;
                }
            }

            language = default(LanguageEnum);
            return false;
        }

        public static LanguageEnum ToLanguageEnum(int languageId, LanguageEnum defaultLanguage = LanguageEnum.German)
        {
            // Id 0 selects defaultLanguage, which is German unless given. Any other id is parsed
            // as it is, and Enum.Parse accepts numbers that no member defines.
            return (LanguageEnum)Enum.Parse(typeof(LanguageEnum),
                (languageId == 0) ? ((int)defaultLanguage).ToString() : languageId.ToString());
        }
    }
}
