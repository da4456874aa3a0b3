/*
 * Answers two questions about a CountryEnum value from hard-coded data: whether the country is in
 * the fixed EU list, and which international dialling prefix it has. The two methods share nothing
 * but the read-only list, so they can be called in any order. Every country in the EU list also
 * has a branch in GetPhonePrefix, so an EU member always gets a non-empty prefix. The reverse does
 * not hold: Switzerland, Norway and Unitedkingdom get a prefix but are not EU members.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class CountryEnumExtension
    {
        /// <summary>
        /// Membership is decided only by this list; a country added to CountryEnum is not an EU
        /// member here until it is listed.
        /// </summary>
        private static readonly IList<CountryEnum> EuropeanUnionCountries = new List<CountryEnum>
        {
            CountryEnum.Belgium,
            CountryEnum.Bulgaria,
            CountryEnum.Denmark,
            CountryEnum.Germany,
            CountryEnum.Estonia,
            CountryEnum.Finland,
            CountryEnum.France,
            CountryEnum.Greece,
            CountryEnum.Ireland,
            CountryEnum.Italy,
            CountryEnum.Croatia,
            CountryEnum.Latvia,
            CountryEnum.Lithuania,
            CountryEnum.Luxembourg,
            CountryEnum.Malta,
            CountryEnum.Netherlands,
            CountryEnum.Austria,
            CountryEnum.Poland,
            CountryEnum.Portugal,
            CountryEnum.Romania,
            CountryEnum.Sweden,
            CountryEnum.Slovakia,
            CountryEnum.Slovenia,
            CountryEnum.Spain,
            CountryEnum.Czechrepublic,
            CountryEnum.Hungary,
            CountryEnum.Cyprus
        };

        /// <summary>
        /// Extension method whose result depends only on the list above, not on any attribute of
        /// the enum member. Example: CountryEnum.Austria gives true, while CountryEnum.Switzerland
        /// gives false even though GetPhonePrefix knows it.
        /// </summary>
        public static bool CountryBelongsToEU(this CountryEnum country)
        {
            // A linear scan of the 27 listed entries using the enum's default equality; a value
            // cast to CountryEnum that no entry holds just matches nothing and gives false,
            // without throwing.
            return EuropeanUnionCountries.Contains(country);
        }

        /// <summary>
        /// Maps a country to its calling prefix with a leading plus sign through an if/else chain
        /// in which the first matching branch wins. Prefixes differ in length, from two characters
        /// ("+1", "+7") to four ("+359"), so code that strips or splits numbers must use the
        /// returned string's length rather than a fixed count.
        /// </summary>
        public static string GetPhonePrefix(this CountryEnum country)
        {
            // Default result: a country with no branch below, or a value no member defines, falls
            // through the whole chain and comes back as this empty string rather than null or an
            // exception, so callers must test for empty.
            var phonePrefix = "";
            // Switzerland is tested first, then the EU members, then other European countries, the
            // Americas, Brazil and finally Oceania. Each country appears in exactly one branch, so
            // this order does not change any result.
            if (country == CountryEnum.Switzerland)
            {
                phonePrefix = "+41";
            }
            else if (country == CountryEnum.Germany)
            {
                phonePrefix = "+49";
            }
            else if (country == CountryEnum.Austria)
            {
                phonePrefix = "+43";
            }
            else if (country == CountryEnum.France)
            {
                phonePrefix = "+33";
            }
            else if (country == CountryEnum.Belgium)
            {
                phonePrefix = "+32";
            }
            else if (country == CountryEnum.Bulgaria)
            {
                phonePrefix = "+359";
            }
            else if (country == CountryEnum.Croatia)
            {
                phonePrefix = "+385";
            }
            else if (country == CountryEnum.Cyprus)
            {
                phonePrefix = "+357";
            }
            else if (country == CountryEnum.Czechrepublic)
            {
                // The member is spelled Czechrepublic in CountryEnum; every comparison in this
                // chain must name the enum member exactly.
                phonePrefix = "+420";
            }
            else if (country == CountryEnum.Denmark)
            {
                phonePrefix = "+45";
            }
            else if (country == CountryEnum.Estonia)
            {
                phonePrefix = "+372";
            }
            else if (country == CountryEnum.Finland)
            {
                phonePrefix = "+358";
            }
            else if (country == CountryEnum.Greece)
            {
                phonePrefix = "+30";
            }
            else if (country == CountryEnum.Hungary)
            {
                phonePrefix = "+36";
            }
            else if (country == CountryEnum.Ireland)
            {
                phonePrefix = "+353";
            }
            else if (country == CountryEnum.Italy)
            {
                phonePrefix = "+39";
            }
            else if (country == CountryEnum.Latvia)
            {
                phonePrefix = "+371";
            }
            else if (country == CountryEnum.Lithuania)
            {
                phonePrefix = "+370";
            }
            else if (country == CountryEnum.Luxembourg)
            {
                phonePrefix = "+352";
            }
            else if (country == CountryEnum.Malta)
            {
                phonePrefix = "+356";
            }
            else if (country == CountryEnum.Netherlands)
            {
                phonePrefix = "+31";
            }
            else if (country == CountryEnum.Poland)
            {
                phonePrefix = "+48";
            }
            else if (country == CountryEnum.Portugal)
            {
                phonePrefix = "+351";
            }
            else if (country == CountryEnum.Romania)
            {
                phonePrefix = "+40";
            }
            else if (country == CountryEnum.Slovakia)
            {
                phonePrefix = "+421";
            }
            else if (country == CountryEnum.Slovenia)
            {
                phonePrefix = "+386";
            }
            else if (country == CountryEnum.Spain)
            {
                phonePrefix = "+34";
            }
            else if (country == CountryEnum.Sweden)
            {
                phonePrefix = "+46";
            }
            else if (country == CountryEnum.Norway)
            {
                phonePrefix = "+47";
            }
            else if (country == CountryEnum.Iceland)
            {
                phonePrefix = "+354";
            }
            else if (country == CountryEnum.Liechtenstein)
            {
                phonePrefix = "+423";
            }
            else if (country == CountryEnum.Unitedkingdom)
            {
                phonePrefix = "+44";
            }
            else if (country == CountryEnum.Albania)
            {
                phonePrefix = "+355";
            }
            else if (country == CountryEnum.Montenegro)
            {
                phonePrefix = "+382";
            }
            else if (country == CountryEnum.Macedonia)
            {
                phonePrefix = "+389";
            }
            else if (country == CountryEnum.Serbia)
            {
                phonePrefix = "+381";
            }
            else if (country == CountryEnum.Turkey)
            {
                phonePrefix = "+90";
            }
            else if (country == CountryEnum.Andorra)
            {
                phonePrefix = "+376";
            }
            else if (country == CountryEnum.Armenia)
            {
                phonePrefix = "+374";
            }
            else if (country == CountryEnum.Azerbaijan)
            {
                phonePrefix = "+994";
            }
            else if (country == CountryEnum.Belarus)
            {
                phonePrefix = "+375";
            }
            else if (country == CountryEnum.Bosniaandherzegovina)
            {
                phonePrefix = "+387";
            }
            else if (country == CountryEnum.Georgia)
            {
                phonePrefix = "+995";
            }
            else if (country == CountryEnum.Kosovo)
            {
                phonePrefix = "+383";
            }
            else if (country == CountryEnum.Moldova)
            {
                phonePrefix = "+373";
            }
            else if (country == CountryEnum.Monaco)
            {
                phonePrefix = "+377";
            }
            else if (country == CountryEnum.Russianfederation)
            {
                // Russianfederation gets the one-digit "+7", which together with "+1" is the
                // shortest prefix here.
                phonePrefix = "+7";
            }
            else if (country == CountryEnum.Ukraine)
            {
                phonePrefix = "+380";
            }
            else if (country == CountryEnum.Antiguaandbarbuda)
            {
                // Thirteen countries share "+1": Antiguaandbarbuda, Bahamas, Barbados, Canada,
                // Dominica, Dominicanrepublic, Grenada, Jamaica, Saintkittsandnevis, Saintlucia,
                // Saintvincentandthegrenadines, Trinidadandtobago and Unitedstates. Because of
                // this the prefix cannot be turned back into a single country.
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Bahamas)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Barbados)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Belize)
            {
                // Belize sits among the "+1" countries in the list but has its own three-digit
                // code, so a country's place in the chain says nothing about its prefix.
                phonePrefix = "+501";
            }
            else if (country == CountryEnum.Canada)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Costarica)
            {
                phonePrefix = "+506";
            }
            else if (country == CountryEnum.Cuba)
            {
                phonePrefix = "+53";
            }
            else if (country == CountryEnum.Dominica)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Dominicanrepublic)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Elsalvador)
            {
                phonePrefix = "+503";
            }
            else if (country == CountryEnum.Grenada)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Guatemala)
            {
                phonePrefix = "+502";
            }
            else if (country == CountryEnum.Haiti)
            {
                phonePrefix = "+509";
            }
            else if (country == CountryEnum.Honduras)
            {
                phonePrefix = "+504";
            }
            else if (country == CountryEnum.Jamaica)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Mexico)
            {
                phonePrefix = "+52";
            }
            else if (country == CountryEnum.Nicaragua)
            {
                phonePrefix = "+505";
            }
            else if (country == CountryEnum.Panama)
            {
                phonePrefix = "+507";
            }
            else if (country == CountryEnum.Saintkittsandnevis)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Saintlucia)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Saintvincentandthegrenadines)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Trinidadandtobago)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Unitedstates)
            {
                phonePrefix = "+1";
            }
            else if (country == CountryEnum.Brazil)
            {
                // Brazil is the only South American country handled here.
                phonePrefix = "+55";
            }
            else if (country == CountryEnum.Australia)
            {
                // Australia and Newzealand close the chain. A country added to CountryEnum needs
                // its own branch, or it silently gets the empty default.
                phonePrefix = "+61";
            }
            else if (country == CountryEnum.Newzealand)
            {
                phonePrefix = "+64";
            }
            // Example: CountryEnum.Germany fails the Switzerland test, matches the next branch and
            // returns "+49"; a country that matched no branch returns the empty string set at the
            // start.
            return phonePrefix;
        }
    }
}
