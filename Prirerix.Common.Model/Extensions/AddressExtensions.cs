/*
 * Formats an address as multi-line text, and maps an address to a contact-region label. The label
 * comes from the country, or for other countries from the leading number of the postcode. Neither
 * method modifies the address.
 */
using System;
using System.Linq;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Extensions
{
  public static class AddressExtensions
  {
    public static string AddressText(this Address address)
    {
      // Optional lines are added only when non-empty. Street and the postcode-plus-city line are
      // always added, so the result always ends with a newline.
      string s = "";

      if (!string.IsNullOrEmpty(address.CompanyName))
      {
        s = s + address.CompanyName + Environment.NewLine;
      }
      if (!string.IsNullOrEmpty(address.Address2))
      {
        s = s + address.Address2 + Environment.NewLine;
      }
      if (!string.IsNullOrEmpty(address.AddressLine3))
      {
        s = s + address.AddressLine3 + Environment.NewLine;
      }
      if (!string.IsNullOrEmpty(address.PostOfficeBox))
      {
        s = s + address.PostOfficeBox + Environment.NewLine;
      }

      s = s + address.Street + Environment.NewLine;
      s = s + address.PostCode + " " + address.City + Environment.NewLine;

      return s;
    }

    public static string GetContactRegion(this Address address)
    {
      if (address.CountryId != (int)CountryEnum.Germany && address.CountryId != (int)CountryEnum.Austria)
      {
        // pc stays 0 in three cases: the postcode is empty, its first space-separated part
        // contains a non-digit, or parsing fails. 0 lies in the first range, so such addresses get
        // "CH-DE".
        var pc = 0;
        string[] parts = null;

        if (!string.IsNullOrEmpty(address.PostCode))
        {
          parts = address.PostCode.Split(' ');
        }

        if (parts != null && parts.Length > 0 && parts[0].All(char.IsNumber))
        {
          int.TryParse(parts[0], out pc);
        }

        if (pc >= 0 && pc <= 1000 || (pc >= 1792 && pc <= 1799) || (pc >= 2417 && pc <= 2514) || (pc >= 2539 && pc <= 2602) || (pc >= 2955 && pc <= 3959) || pc >= 3980)
        {
          return "CH-DE";
        }

        if ((pc >= 1000 && pc <= 1791) || (pc >= 1800 && pc <= 2416) || (pc >= 2515 && pc <= 2538) || (pc >= 2603 && pc <= 2954) || (pc >= 3960 && pc <= 3979))
        {
          return "CH-FR";
        }
      }
      else if (address.CountryId == (int)CountryEnum.Germany || address.CountryId == (int)CountryEnum.Austria)
      {
        return "DE/AT-DE";
      }

      return "";
    }
  }
}
