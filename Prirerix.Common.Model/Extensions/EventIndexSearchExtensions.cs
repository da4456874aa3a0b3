/*
 * Picks the language-specific title, city, location or image of a search-index entry for a
 * requested language. All four methods map languages the same way: English to the English field,
 * French and Italian both to the French field, and every other value to the German field.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventIndexSearchExtensions
    {
        public static string GetNameByLanguage(this EventSearchIndex eventSearchIndex, LanguageEnum language)
        {
            // The empty initial value is always replaced by one of the branches, so the result is
            // exactly the chosen field's content, null included. A null entry throws
            // NullReferenceException when the field is read.
            string name = "";
            switch (language)
            {
                case LanguageEnum.English:
                    name = eventSearchIndex.TitleEnglish;
                    break;
                case LanguageEnum.French:
                    name = eventSearchIndex.TitleFrench;
                    break;
                case LanguageEnum.Italian:
                    // Italian reads the French field as well; no Italian-specific field is read in
                    // any of the four methods.
                    name = eventSearchIndex.TitleFrench;
                    break;
                // Any language not matched above, German and Unknown among them, falls through to
                // the German field.
                default:
                    name = eventSearchIndex.TitleGerman;
                    break;
            }
            return name;
        }

        public static string GetCityByLanguage(this EventSearchIndex eventSearchIndex, LanguageEnum language)
        {
            string city = "";
            switch (language)
            {
                case LanguageEnum.English:
                    city = eventSearchIndex.CityEnglish;
                    break;
                case LanguageEnum.French:
                    city = eventSearchIndex.CityFrench;
                    break;
                case LanguageEnum.Italian:
                    city = eventSearchIndex.CityFrench;
                    break;
                default:
                    city = eventSearchIndex.CityGerman;
                    break;
            }
            return city;
        }

        public static string GetLocationByLanguage(this EventSearchIndex eventSearchIndex, LanguageEnum language)
        {
            string location = "";
            switch (language)
            {
                case LanguageEnum.English:
                    location = eventSearchIndex.LocationEnglish;
                    break;
                case LanguageEnum.French:
                    location = eventSearchIndex.LocationFrench;
                    break;
                case LanguageEnum.Italian:
                    location = eventSearchIndex.LocationFrench;
                    break;
                default:
                    location = eventSearchIndex.LocationGerman;
                    break;
            }
            return location;
        }

        public static string GetImageByLanguage(this EventSearchIndex eventSearchIndex, LanguageEnum language)
        {
            string image = "";
            switch (language)
            {
                case LanguageEnum.English:
                    image = eventSearchIndex.ImageEnglish;
                    break;
                case LanguageEnum.French:
                    image = eventSearchIndex.ImageFrench;
                    break;
                case LanguageEnum.Italian:
                    image = eventSearchIndex.ImageFrench;
                    break;
                default:
                    image = eventSearchIndex.ImageGerman;
                    break;
            }
            return image;
        }
    }
}
