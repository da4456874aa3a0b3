/*
 * Reads currency conversion rows from the shared PcClientDbContext held by the PcClientRepository
 * base, and adds and updates them. The bulk insert uses AddRange, which stages the entities on the
 * context without saving them here. Single-row inserts and updates go through the base class's
 * Insert and Update.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class CurrencyConversionRepository : PcClientRepository, ICurrencyConversionRepository
    {
        public CurrencyConversionRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        public IList<CurrencyConversion> GetAllCurrencyConversions()
        {
            return DbContext.CurrencyConversions.ToList();
        }

        public void InsertCurrencyConversions(IList<CurrencyConversion> currencyConversions)
        {
            DbContext.CurrencyConversions.AddRange(currencyConversions);
        }

        public void InsertCurrencyConversion(CurrencyConversion currencyConversion)
        {
            Insert(currencyConversion);
        }

        public void UpdateCurrencyConversions(IList<CurrencyConversion> currencyConversions)
        {
            foreach (var currencyConversion in currencyConversions)
            {
                // Each element goes through the single-item method, so anything done there applies
                // to every element of the list.
                UpdateCurrencyConversion(currencyConversion);
            }
        }

        public void UpdateCurrencyConversion(CurrencyConversion currencyConversion)
        {
            Update(currencyConversion);
        }

        public IList<CurrencyConversion> GetCurrencyConversions(string currencyFrom, IList<string> currenciesTo)
        {
            // A row matches only when its source id equals currencyFrom exactly and its target id
            // is in currenciesTo. An empty currenciesTo matches nothing, so the result is an empty
            // list.
            return DbContext.CurrencyConversions.Where(cc => cc.CurrencyIdFrom == currencyFrom && currenciesTo.Contains(cc.CurrencyIdTo)).ToList();
        }
    }
}
