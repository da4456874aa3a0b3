/*
 * Merchant account record for a country and currency, with a call-center flag and its credentials
 * held in DatatransMerchantKey.
 */
namespace Prirerix.Common.Model;

public class DatatransMerchant
{
    public int Id { get; set; }

    public int CountryId { get; set; }

    public long DatatransMerchantId { get; set; }

    public int CurrencyId { get; set; }

    public bool IsCallCenter { get; set; }

    public virtual DatatransMerchantKey DatatransMerchantKey { get; set; }
}
