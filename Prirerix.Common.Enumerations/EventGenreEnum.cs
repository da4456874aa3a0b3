/*
 * Holds genre and sub-genre codes in one flat enum. The values are fixed codes, not a sequence. No
 * member links a sub-genre to its genre; only the listing order places each block of sub-genres
 * after its genre.
 */
namespace Prirerix.Common.Enumerations
{
    public enum EventGenreEnum
    {
        EventGenreMusik = 900,
        EventSubGenreFestival = 9100,
        /// <summary>
        /// Values are not grouped by number: Party at 800 and Klassik at 140 sit in the music block
        /// beside Rock at 9000, so a genre's sub-genres cannot be found by comparing numeric
        /// ranges.
        /// </summary>
        EventSubGenreParty = 800,
        EventSubGenreKlassik = 140,
        EventSubGenreSchlager = 165,
        EventSubGenreRock = 9000,
        EventSubGenreCountry = 9005,
        EventSubGenreElec = 9010,
        EventSubGenreWorld = 9040,
        EventSubGenreUrban = 9050,

        //Punk
        EventSubGenrePunk = 9110,

        //Pop
        EventSubGenrePop = 9120,

        //Jazz/Blues
        EventSubGenreJazzBlues = 9130,

        //Music Diverse
        EventSubGenreMusicDiverse = 9131,

        //Rock & Pop
        EventSubGenreRockPop = 9132,

        EventGenreBuehne = 147,
        EventSubGenreTheater = 145,
        EventSubGenreFreilichtTheater = 1100,
        EventSubGenreComedy = 160,
        EventSubGenreMusicalTheatre = 1000,
        EventSubGenreCircus = 530,
        EventSubGenreTanz = 120,
        EventSubGenreLiteratur = 1110,
        EventGenreMesse = 170,
        EventSubGenreFachmesse = 8000,
        EventSubGenreThemenmesse = 8010,
        EventSubGenreAllgemeinePublikumsmesse = 8020,
        EventSubGenreSaisonaleMesse = 8030,
        EventGenreSpecial = 500,
        EventSubGenreMuseum = 510,
        EventSubGenreAmusementPark = 520,
        EventSubGenreSport = 110,
        EventSubGenreGastro = 540,
        EventSubGenreEducation = 190,
        EventSubGenreKongress = 180,
        EventSubGenreKino = 150,
        EventSubGenreGefuhrteTouren = 5000,
        EventSubGenreSonstigeVeranstaltungen = 5010,

        /// <summary>
        /// Kunst at 5011 directly follows SonstigeVeranstaltungen at 5010. Before adding a code,
        /// check every value for a collision, because the compiler accepts duplicate values and two
        /// names would then share one value.
        /// </summary>
        EventSubGenreKunst = 5011
    }
}
