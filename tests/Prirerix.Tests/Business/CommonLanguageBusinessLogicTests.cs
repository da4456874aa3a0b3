/*
 * Checks how MostRecentByLanguage picks one entry by a key selector. It takes the highest key in
 * the wanted language, else in the fallback language, else the highest overall unless the last
 * argument turns that step off. An empty list gives null and a null list throws.
 */
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Tests.Business;

public class CommonLanguageBusinessLogicTests
{
    /// <summary>
    /// Minimal IGlobalizedEntity whose Version serves as the ordering key passed to the method.
    /// </summary>
    private class Info : IGlobalizedEntity
    {
        public int LanguageId { get; set; }
        public int Version { get; set; }
    }

    /// <summary>
    /// Two German entries, versions 1 and 3, so the test sees that the highest key wins and not the
    /// first match.
    /// </summary>
    private static readonly List<Info> Infos = new()
    {
        new Info { LanguageId = (int)LanguageEnum.German, Version = 1 },
        new Info { LanguageId = (int)LanguageEnum.English, Version = 2 },
        new Info { LanguageId = (int)LanguageEnum.German, Version = 3 },
    };

    [Fact]
    public void PicksNewestEntryOfWantedLanguage()
    {
        var result = CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.German, Infos, i => i.Version, LanguageEnum.English);
        Assert.Equal(3, result.Version);
    }

    [Fact]
    public void MissingLanguageFallsBackToFallbackThenNewestThenNull()
    {
        // French has no entry, so English (version 2) is taken; with Italian as fallback, also
        // absent, the newest entry overall (version 3) comes back.
        Assert.Equal(2, CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.French, Infos, i => i.Version, LanguageEnum.English).Version);
        Assert.Equal(3, CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.French, Infos, i => i.Version, LanguageEnum.Italian).Version);
        // Passing false turns off the newest-overall step, so nothing is found.
        Assert.Null(CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.French, Infos, i => i.Version, LanguageEnum.Italian, false));
    }

    [Fact]
    public void EmptyListGivesNullAndNullListThrows()
    {
        Assert.Null(CommonLanguageBusinessLogic.MostRecentByLanguage(LanguageEnum.German, new List<Info>(), i => i.Version));
        Assert.Throws<ArgumentNullException>(() => CommonLanguageBusinessLogic.MostRecentByLanguage<Info, int>(LanguageEnum.German, null, i => i.Version));
    }
}
