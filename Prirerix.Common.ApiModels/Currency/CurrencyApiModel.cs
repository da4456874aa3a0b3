namespace Prirerix.Common.ApiModels.Currency
{
    /// <summary>
    /// Currency API model
    /// </summary>
    public class CurrencyApiModel
    {
        public int Id { get; set;  }

        /// <summary>
        /// This holds the currency's ISO code, not a name.
        /// </summary>
        public string Currency { get; set;  }

        public CurrencyApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps a Currency to a Currency API Model
        /// </summary>
        public CurrencyApiModel(Model.Currency currency)
        {
            Id = currency.Id;
            Currency = currency.IsoCode;
        }
    }
}
