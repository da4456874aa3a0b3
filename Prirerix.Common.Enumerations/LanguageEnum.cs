using System.ComponentModel;
using Prirerix.Common.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Language ids as the server stores them; 0 means not set. Every member needs a two-letter
    /// CultureIsoCode, since the extensions read it without a null check.
    /// </summary>
    public enum LanguageEnum
    {
        [CultureIsoCode("iv")]
        [Description("Unknown")]
        Unknown = 0,

        [CultureIsoCode("de")]
        [Description("Deutsch")]
        German = 1,

        [CultureIsoCode("fr")]
        [Description("Français")]
        French = 2,

        [CultureIsoCode("en")]
        [Description("English")]
        English = 3,

        [CultureIsoCode("it")]
        [Description("Italiano")]
        Italian = 4
    }
}
