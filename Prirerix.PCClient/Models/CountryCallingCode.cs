/*
 * Holds a fixed, read-only table of countries, each with a two-letter code, a name and a dialling
 * code, and derives a flag string and a display label from each entry. Entries cannot change after
 * construction. The static list is built once by the static initializer and shared by every caller
 * through All. Default picks one entry out of that same list. Flag and DisplayText are recomputed
 * on every read rather than cached.
 */
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.PCClient.Models;

public class CountryCallingCode
{
    /// <summary>
    /// Must be uppercase ASCII letters for Flag to produce meaningful output, because Flag maps
    /// each character by its distance from 'A'; nothing here enforces that.
    /// </summary>
    public string IsoCode { get; }
    public string Name { get; }
    /// <summary>
    /// Stored as digits only, with no leading plus sign, which DisplayText adds. Values are not
    /// unique in the table: "1" is shared by the United States, Canada and several Caribbean
    /// entries, and "7" by Russia and Kazakhstan. A dial code alone therefore cannot identify a
    /// country.
    /// </summary>
    public string DialCode { get; }

    /// <summary>
    /// Turns each letter into its Unicode regional indicator symbol by offsetting it from U+1F1E6,
    /// the indicator for A, so a pair of letters can render as a flag where fonts support it. For
    /// "CH", 'C' - 'A' = 2 gives U+1F1E8 and 'H' - 'A' = 7 gives U+1F1ED. Each symbol lies above
    /// U+FFFF, so it becomes a surrogate pair, and the result is four UTF-16 chars long. Lowercase
    /// or non-letter characters yield unrelated code points. A null IsoCode throws here.
    /// </summary>
    public string Flag =>
        string.Concat(IsoCode.Select(c => char.ConvertFromUtf32(0x1F1E6 + (c - 'A'))));

    /// <summary>
    /// Combines the flag, the name and the plus-prefixed dial code. For example, the Swiss entry
    /// reads as its flag followed by "Switzerland (+41)".
    /// </summary>
    public string DisplayText => $"{Flag} {Name} (+{DialCode})";

    /// <summary>
    /// Stores the values exactly as given. Nulls and malformed codes are accepted, and any problem
    /// only surfaces later in Flag or DisplayText.
    /// </summary>
    public CountryCallingCode(string isoCode, string name, string dialCode)
    {
        IsoCode = isoCode;
        Name = name;
        DialCode = dialCode;
    }

    /// <summary>
    /// Returns the same shared instance on every call. It is wrapped by AsReadOnly, so callers
    /// cannot add, remove or replace entries through it. The list keeps its declared order.
    /// </summary>
    public static IReadOnlyList<CountryCallingCode> All => _all;

    /// <summary>
    /// Scans the list on every access and returns the shared "CH" entry instance. It would throw
    /// InvalidOperationException if that entry were removed from the table. Because this is a
    /// property rather than a field initializer, it reads _all at call time and never sees it
    /// unassigned, even though _all is declared further down.
    /// </summary>
    public static CountryCallingCode Default => _all.First(c => c.IsoCode == "CH");

    /// <summary>
    /// The first nine entries come ahead of the rest of the list, so they appear first in any list
    /// bound to All. The remaining countries follow.
    /// </summary>
    private static readonly IReadOnlyList<CountryCallingCode> _all = new List<CountryCallingCode>
    {
        new("CH", "Switzerland", "41"),
        new("DE", "Germany", "49"),
        new("AT", "Austria", "43"),
        new("FR", "France", "33"),
        new("IT", "Italy", "39"),
        new("LI", "Liechtenstein", "423"),
        new("GB", "United Kingdom", "44"),
        new("US", "United States", "1"),
        new("CA", "Canada", "1"),
        new("AF", "Afghanistan", "93"),
        new("AL", "Albania", "355"),
        new("DZ", "Algeria", "213"),
        new("AD", "Andorra", "376"),
        new("AO", "Angola", "244"),
        new("AR", "Argentina", "54"),
        new("AM", "Armenia", "374"),
        new("AU", "Australia", "61"),
        new("AZ", "Azerbaijan", "994"),
        new("BS", "Bahamas", "1"),
        new("BH", "Bahrain", "973"),
        new("BD", "Bangladesh", "880"),
        new("BB", "Barbados", "1"),
        new("BY", "Belarus", "375"),
        new("BE", "Belgium", "32"),
        new("BZ", "Belize", "501"),
        new("BJ", "Benin", "229"),
        new("BM", "Bermuda", "1"),
        new("BT", "Bhutan", "975"),
        new("BO", "Bolivia", "591"),
        new("BA", "Bosnia and Herzegovina", "387"),
        new("BW", "Botswana", "267"),
        new("BR", "Brazil", "55"),
        new("BN", "Brunei", "673"),
        new("BG", "Bulgaria", "359"),
        new("BF", "Burkina Faso", "226"),
        new("BI", "Burundi", "257"),
        new("KH", "Cambodia", "855"),
        new("CM", "Cameroon", "237"),
        new("CV", "Cape Verde", "238"),
        new("CF", "Central African Republic", "236"),
        new("TD", "Chad", "235"),
        new("CL", "Chile", "56"),
        new("CN", "China", "86"),
        new("CO", "Colombia", "57"),
        new("KM", "Comoros", "269"),
        new("CD", "Congo (DR)", "243"),
        new("CG", "Congo (Republic)", "242"),
        new("CR", "Costa Rica", "506"),
        new("HR", "Croatia", "385"),
        new("CU", "Cuba", "53"),
        new("CY", "Cyprus", "357"),
        new("CZ", "Czech Republic", "420"),
        new("DK", "Denmark", "45"),
        new("DJ", "Djibouti", "253"),
        new("DM", "Dominica", "1"),
        new("DO", "Dominican Republic", "1"),
        new("EC", "Ecuador", "593"),
        new("EG", "Egypt", "20"),
        new("SV", "El Salvador", "503"),
        new("GQ", "Equatorial Guinea", "240"),
        new("ER", "Eritrea", "291"),
        new("EE", "Estonia", "372"),
        new("SZ", "Eswatini", "268"),
        new("ET", "Ethiopia", "251"),
        new("FO", "Faroe Islands", "298"),
        new("FJ", "Fiji", "679"),
        new("FI", "Finland", "358"),
        new("GA", "Gabon", "241"),
        new("GM", "Gambia", "220"),
        new("GE", "Georgia", "995"),
        new("GH", "Ghana", "233"),
        new("GI", "Gibraltar", "350"),
        new("GR", "Greece", "30"),
        new("GL", "Greenland", "299"),
        new("GD", "Grenada", "1"),
        new("GT", "Guatemala", "502"),
        new("GN", "Guinea", "224"),
        new("GW", "Guinea-Bissau", "245"),
        new("GY", "Guyana", "592"),
        new("HT", "Haiti", "509"),
        new("HN", "Honduras", "504"),
        new("HK", "Hong Kong", "852"),
        new("HU", "Hungary", "36"),
        new("IS", "Iceland", "354"),
        new("IN", "India", "91"),
        new("ID", "Indonesia", "62"),
        new("IR", "Iran", "98"),
        new("IQ", "Iraq", "964"),
        new("IE", "Ireland", "353"),
        new("IL", "Israel", "972"),
        new("JM", "Jamaica", "1"),
        new("JP", "Japan", "81"),
        new("JO", "Jordan", "962"),
        new("KZ", "Kazakhstan", "7"),
        new("KE", "Kenya", "254"),
        new("KI", "Kiribati", "686"),
        new("XK", "Kosovo", "383"),
        new("KR", "South Korea", "82"),
        new("KW", "Kuwait", "965"),
        new("KG", "Kyrgyzstan", "996"),
        new("LA", "Laos", "856"),
        new("LV", "Latvia", "371"),
        new("LB", "Lebanon", "961"),
        new("LS", "Lesotho", "266"),
        new("LR", "Liberia", "231"),
        new("LY", "Libya", "218"),
        new("LT", "Lithuania", "370"),
        new("LU", "Luxembourg", "352"),
        new("MO", "Macau", "853"),
        new("MG", "Madagascar", "261"),
        new("MW", "Malawi", "265"),
        new("MY", "Malaysia", "60"),
        new("MV", "Maldives", "960"),
        new("ML", "Mali", "223"),
        new("MT", "Malta", "356"),
        new("MH", "Marshall Islands", "692"),
        new("MR", "Mauritania", "222"),
        new("MU", "Mauritius", "230"),
        new("MX", "Mexico", "52"),
        new("FM", "Micronesia", "691"),
        new("MD", "Moldova", "373"),
        new("MC", "Monaco", "377"),
        new("MN", "Mongolia", "976"),
        new("ME", "Montenegro", "382"),
        new("MA", "Morocco", "212"),
        new("MZ", "Mozambique", "258"),
        new("MM", "Myanmar", "95"),
        new("NA", "Namibia", "264"),
        new("NR", "Nauru", "674"),
        new("NP", "Nepal", "977"),
        new("NL", "Netherlands", "31"),
        new("NZ", "New Zealand", "64"),
        new("NI", "Nicaragua", "505"),
        new("NE", "Niger", "227"),
        new("NG", "Nigeria", "234"),
        new("KP", "North Korea", "850"),
        new("MK", "North Macedonia", "389"),
        new("NO", "Norway", "47"),
        new("OM", "Oman", "968"),
        new("PK", "Pakistan", "92"),
        new("PW", "Palau", "680"),
        new("PS", "Palestine", "970"),
        new("PA", "Panama", "507"),
        new("PG", "Papua New Guinea", "675"),
        new("PY", "Paraguay", "595"),
        new("PE", "Peru", "51"),
        new("PH", "Philippines", "63"),
        new("PL", "Poland", "48"),
        new("PT", "Portugal", "351"),
        new("PR", "Puerto Rico", "1"),
        new("QA", "Qatar", "974"),
        new("RE", "Reunion", "262"),
        new("RO", "Romania", "40"),
        new("RU", "Russia", "7"),
        new("RW", "Rwanda", "250"),
        new("KN", "Saint Kitts and Nevis", "1"),
        new("LC", "Saint Lucia", "1"),
        new("VC", "Saint Vincent and the Grenadines", "1"),
        new("WS", "Samoa", "685"),
        new("SM", "San Marino", "378"),
        new("ST", "Sao Tome and Principe", "239"),
        new("SA", "Saudi Arabia", "966"),
        new("SN", "Senegal", "221"),
        new("RS", "Serbia", "381"),
        new("SC", "Seychelles", "248"),
        new("SL", "Sierra Leone", "232"),
        new("SG", "Singapore", "65"),
        new("SK", "Slovakia", "421"),
        new("SI", "Slovenia", "386"),
        new("SB", "Solomon Islands", "677"),
        new("SO", "Somalia", "252"),
        new("ZA", "South Africa", "27"),
        new("SS", "South Sudan", "211"),
        new("ES", "Spain", "34"),
        new("LK", "Sri Lanka", "94"),
        new("SD", "Sudan", "249"),
        new("SR", "Suriname", "597"),
        new("SE", "Sweden", "46"),
        new("TW", "Taiwan", "886"),
        new("TJ", "Tajikistan", "992"),
        new("TZ", "Tanzania", "255"),
        new("TH", "Thailand", "66"),
        new("TL", "Timor-Leste", "670"),
        new("TG", "Togo", "228"),
        new("TO", "Tonga", "676"),
        new("TT", "Trinidad and Tobago", "1"),
        new("TN", "Tunisia", "216"),
        new("TR", "Turkey", "90"),
        new("TM", "Turkmenistan", "993"),
        new("TV", "Tuvalu", "688"),
        new("UG", "Uganda", "256"),
        new("UA", "Ukraine", "380"),
        new("AE", "United Arab Emirates", "971"),
        new("UY", "Uruguay", "598"),
        new("UZ", "Uzbekistan", "998"),
        new("VU", "Vanuatu", "678"),
        new("VA", "Vatican City", "379"),
        new("VE", "Venezuela", "58"),
        new("VN", "Vietnam", "84"),
        new("YE", "Yemen", "967"),
        new("ZM", "Zambia", "260"),
        new("ZW", "Zimbabwe", "263")
    }.AsReadOnly();
}
