/*
 * Maps an event genre to experience-bank categories through six fixed genre lists. The four
 * top-level groups (Music, Stage, Fair and Special) all lead to EventsShows. Two smaller lists
 * reuse some Special sub-genres to add a second category. Results are gathered in a set and
 * returned either as a list of enums or as numeric strings, and a separate method turns an integer
 * id back into a genre.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.Enumerations.Extensions
{
    public static class EventGenreEnumExtension
    {
        /// <summary>
        /// Holds the Music top genre and its sub-genres. The four group lists share no members, so
        /// a genre belongs to at most one of them.
        /// </summary>
        private static readonly IList<EventGenreEnum> Music = new List<EventGenreEnum>
        {
            EventGenreEnum.EventGenreMusik,
            EventGenreEnum.EventSubGenreFestival,
            EventGenreEnum.EventSubGenreParty,
            EventGenreEnum.EventSubGenreKlassik,
            EventGenreEnum.EventSubGenreSchlager,
            EventGenreEnum.EventSubGenreRock,
            EventGenreEnum.EventSubGenreCountry,
            EventGenreEnum.EventSubGenreElec,
            EventGenreEnum.EventSubGenreWorld,
            EventGenreEnum.EventSubGenreUrban,
            EventGenreEnum.EventSubGenrePunk,
            EventGenreEnum.EventSubGenrePop,
            EventGenreEnum.EventSubGenreJazzBlues,
            EventGenreEnum.EventSubGenreMusicDiverse,
            EventGenreEnum.EventSubGenreRockPop
        };

        private static readonly IList<EventGenreEnum> Stage = new List<EventGenreEnum>
        {
            EventGenreEnum.EventGenreBuehne,
            EventGenreEnum.EventSubGenreTheater,
            EventGenreEnum.EventSubGenreFreilichtTheater,
            EventGenreEnum.EventSubGenreComedy,
            EventGenreEnum.EventSubGenreMusicalTheatre,
            EventGenreEnum.EventSubGenreCircus,
            EventGenreEnum.EventSubGenreTanz,
            EventGenreEnum.EventSubGenreLiteratur
        };

        private static readonly IList<EventGenreEnum> Fair = new List<EventGenreEnum>
        {
            EventGenreEnum.EventGenreMesse,
            EventGenreEnum.EventSubGenreFachmesse,
            EventGenreEnum.EventSubGenreThemenmesse,
            EventGenreEnum.EventSubGenreAllgemeinePublikumsmesse,
            EventGenreEnum.EventSubGenreSaisonaleMesse
        };

        private static readonly IList<EventGenreEnum> Special = new List<EventGenreEnum>
        {
            EventGenreEnum.EventGenreSpecial,
            EventGenreEnum.EventSubGenreMuseum,
            EventGenreEnum.EventSubGenreAmusementPark,
            EventGenreEnum.EventSubGenreSport,
            EventGenreEnum.EventSubGenreGastro,
            EventGenreEnum.EventSubGenreEducation,
            EventGenreEnum.EventSubGenreKongress,
            EventGenreEnum.EventSubGenreKino,
            EventGenreEnum.EventSubGenreGefuhrteTouren,
            EventGenreEnum.EventSubGenreSonstigeVeranstaltungen,
            EventGenreEnum.EventSubGenreKunst
        };

        /// <summary>
        /// Each of these three sub-genres is also in Special, so they come out with two categories.
        /// </summary>
        private static readonly IList<EventGenreEnum> AttractionsMuseumsGalleriesAquariums = new List<EventGenreEnum>
        {
            EventGenreEnum.EventSubGenreMuseum,
            EventGenreEnum.EventSubGenreAmusementPark,
            EventGenreEnum.EventSubGenreKunst
        };

        /// <summary>
        /// Gastro is also in Special, so it maps to both EventsShows and FoodWineTours.
        /// </summary>
        private static readonly IList<EventGenreEnum> FoodWineTours = new List<EventGenreEnum>
        {
            EventGenreEnum.EventSubGenreGastro
        };

        public static IList<ExperienceBankCategoryEnum> GetExperienceBankCategoryFromEventGenre(
            this EventGenreEnum eventGenre)
        {
            // The set keeps each category once even if several checks add it. Example:
            // EventSubGenreMuseum passes the Special check and the
            // AttractionsMuseumsGalleriesAquariums check, giving EventsShows and
            // AttractionsMuseumsGalleriesAquariums. A genre found in no list yields an empty list,
            // never null.
            var experienceBankCategories = new HashSet<ExperienceBankCategoryEnum>();
            if (Music.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.EventsShows);
            }

            if (Stage.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.EventsShows);
            }

            if (Fair.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.EventsShows);
            }

            if (Special.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.EventsShows);
            }

            if (AttractionsMuseumsGalleriesAquariums.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.AttractionsMuseumsGalleriesAquariums);
            }

            if (FoodWineTours.Contains(eventGenre))
            {
                experienceBankCategories.Add(ExperienceBankCategoryEnum.FoodWineTours);
            }

            // The list follows the set's enumeration order, which HashSet does not guarantee, so
            // callers should not rely on the order of categories.
            return experienceBankCategories.ToList();
        }

        public static IList<string> GetExperienceBankCategoryFromEventGenreAsString(this EventGenreEnum eventGenre)
        {
            // Converts each category to its numeric value as a string: a category whose value is 3
            // becomes "3", not its member name.
            return GetExperienceBankCategoryFromEventGenre(eventGenre).Select(e => ((int)e).ToString()).ToList();
        }

        public static EventGenreEnum? ToEventGenreEnum(int eventGenreId)
        {
            // Enum.TryParse also accepts a numeric string that no member defines, so such an id
            // comes back cast to EventGenreEnum; the null result is returned only when parsing
            // fails.
            if (Enum.TryParse(eventGenreId.ToString(), out EventGenreEnum eventGenre))
            {
                return eventGenre;
            }

            return default;
        }
    }
}
