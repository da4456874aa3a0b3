/*
 * Checks the enum helper extensions against fixed values: resource-backed descriptions, currency
 * parsing with and without a default, EU membership and phone prefixes of countries, language
 * parsing from culture codes and ids, and how payment methods map to codes, routing and tenant
 * groups.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Utilities.Enumerations.Extensions;

namespace Prirerix.Tests.Enumerations;

public class EnumerationsTests
{
    [Fact]
    public void LocalizedDescription_ReadsResourceText()
    {
        // GetDescription returns the localized resource text, not the member name, so BirthDate
        // reads "Date of Birth".
        Assert.Equal("Date of Birth", TicketFieldEnum.BirthDate.GetDescription());
        Assert.Equal("Organizer view", RightEnum.OrganizerView.GetDescription());
    }

    [Fact]
    public void Currency_IgnoresCase_FallsBackToDefault_AndUnknownIdIsChf()
    {
        // Parsing ignores case: "eur" still yields EUR, and the CHF default is not used.
        Assert.Equal(CurrencyEnum.EUR, CurrencyEnumExtension.ToCurrencyEnum("eur", "CHF"));
        // An unknown code such as "XYZ" falls back to the default passed in, here USD.
        Assert.Equal(CurrencyEnum.USD, CurrencyEnumExtension.ToCurrencyEnum("XYZ", "USD"));
        // Unknown ISO codes map to CHF's id rather than failing.
        Assert.Equal((int)CurrencyEnum.CHF, CurrencyEnumExtension.ToIdFromCurrencyIsoCode("XYZ"));
        Assert.Equal(CurrencyEnum.GBP, CurrencyEnumExtension.ToEnumFromNumericCode(826));
        // Without a default argument, an unknown code throws ArgumentException.
        Assert.Throws<ArgumentException>(() => CurrencyEnumExtension.ToCurrencyEnum("XYZ"));
    }

    [Fact]
    public void Country_EuListAndPhonePrefix()
    {
        Assert.True(CountryEnum.Germany.CountryBelongsToEU());
        Assert.True(CountryEnum.Latvia.CountryBelongsToEU());
        Assert.Equal("+41", CountryEnum.Switzerland.GetPhonePrefix());
        // A country with no prefix gives an empty string, not null.
        Assert.Equal("", CountryEnum.Afghanistan.GetPhonePrefix());
    }

    [Fact]
    public void Language_PrefixMatch_ExactTry_AndDefaultForZero()
    {
        // "fr-CH" resolves to French through its leading language part, yet the Try form below
        // rejects it, so only exact codes succeed there.
        Assert.Equal(LanguageEnum.French, LanguageEnumExtensions.ToLanguageEnum("fr-CH"));
        Assert.False(LanguageEnumExtensions.TryToLanguageEnum("fr-CH", out _));
        // The unknown "xx" falls back to the second argument, "it".
        Assert.Equal(LanguageEnum.Italian, LanguageEnumExtensions.ToLanguageEnum("xx", "it"));
        // Id 0 resolves to German.
        Assert.Equal(LanguageEnum.German, LanguageEnumExtensions.ToLanguageEnum(0));
        Assert.Equal("en", LanguageEnum.English.ToCultureInfo().TwoLetterISOLanguageName);
    }

    [Fact]
    public void PaymentMethod_CodeLookupRoutingAndGroups()
    {
        Assert.Equal(PaymentTypeEnum.Visa, PaymentMethodExtensions.PaymentMethodCodeCodeToPaymentMethodEnum("vis"));
        // Invoice has no payment code, so the result is null.
        Assert.Null(PaymentTypeEnum.Invoice.GetPaymentCode());
        Assert.True(PaymentMethodExtensions.IsHandledByDatatrans((int)PaymentTypeEnum.Twint));
        Assert.False(PaymentMethodExtensions.IsHandledByDatatrans((int)PaymentTypeEnum.Invoice));
        Assert.True(PaymentTypeEnum.ExperienceBank.HasOverheadCalculation());
        Assert.False(PaymentTypeEnum.ExperienceBank.IsPaidByPrirerix());
        // PostFinance is allowed for tenant 1 but not tenant 2.
        Assert.False(PaymentMethodGroupEnum.PostFinance.IsAllowedForTenant(2));
        Assert.True(PaymentMethodGroupEnum.PostFinance.IsAllowedForTenant(1));
        // A group value with no named member is refused even for tenant 1.
        Assert.False(((PaymentMethodGroupEnum)3).IsAllowedForTenant(1));
    }
}
