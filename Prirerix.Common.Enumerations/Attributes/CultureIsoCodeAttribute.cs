/*
 * Tags a member with a culture code, for example en-GB, and derives its language part from it.
 */
using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    // Example: en-GB / de-DE / fr-FR / ...

    public class CultureIsoCodeAttribute : Attribute
    {
        public string CultureIsoCode { get; }
        public string TwoLetterCultureIsoCode 
        {
            // Recomputed on every read as the text before the first hyphen, so en-GB gives en,
            // while a code without a hyphen comes back whole.
            get { return CultureIsoCode.Split('-')[0]; } 
        }

        public CultureIsoCodeAttribute(string cultureIsoCode)
        {
            CultureIsoCode = cultureIsoCode;
        }
    }
}
