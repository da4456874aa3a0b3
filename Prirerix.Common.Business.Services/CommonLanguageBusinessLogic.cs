using Prirerix.Common.Business.Abstract;
using Prirerix.Common.Business.Services.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.Business.Services
{
    public class CommonLanguageBusinessLogic : CommonBaseBusinessLogic, ICommonLanguageBusinessLogic
    {
        #region Public Methods
        /// <summary>
        /// Gets the most recently <see cref="TSource" /> by language.
        /// </summary>
        /// <typeparam name="TSource">The type of the source.</typeparam>
        /// <typeparam name="TOrderBy">The type of the by.</typeparam>
        /// <param name="language">The language.</param>
        /// <param name="source">The source.</param>
        /// <param name="orderByDescending">The order by descending.</param>
        /// <param name="fallbackLanguage">The fallback language.</param>
        /// <param name="useTheFirstOneInCaseOfMissingLanguage">if set to <c>true</c> [use the first one in case of missing language].</param>
        /// <returns>TSource.</returns>
        /// <exception cref="System.ArgumentNullException">source</exception>
        public static TSource MostRecentByLanguage<TSource, TOrderBy>(LanguageEnum language, IList<TSource> source, System.Func<TSource, TOrderBy> orderByDescending, LanguageEnum fallbackLanguage = LanguageEnum.German, bool useTheFirstOneInCaseOfMissingLanguage = true) where TSource : class, IGlobalizedEntity
        {
            int languageToUse;

            // A null list is a caller error, while an empty list is a normal "nothing found" and
            // returns null.
            if (source == null) { throw new System.ArgumentNullException(nameof(source)); }

            if (source.Any() == false)
            {
                return null;
            }

            // Sorting once up front means the first match of any language below is the newest
            // entry for that language.
            var orderedList = source.OrderByDescending(orderByDescending).ToList();

            if (orderedList.Any(ei => ei.LanguageId == (int)language))
            {
                languageToUse = (int)language;
            }
            else if (orderedList.Any(ei => ei.LanguageId == (int)fallbackLanguage))
            {
                languageToUse = (int)fallbackLanguage;
            }
            else if (useTheFirstOneInCaseOfMissingLanguage)
            {
                // With neither language present, the newest entry overall decides the language, so
                // its own entry is returned.
                languageToUse = orderedList.First().LanguageId;
            }
            else
            {
                // When first-entry fallback is off and neither language exists, the result is null
                // even though the list has entries.
                return null;
            }

            // Never null here, because the chosen language is known to occur in the ordered list.
            return orderedList.FirstOrDefault(ei => ei.LanguageId == languageToUse);
        }
        #endregion
    }
}
