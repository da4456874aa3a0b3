/*
 * Holds country VAT rates in the shared PcClientDbContext and answers which rate applies to a
 * country at a given moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class CountryVatRateRepository : PcClientRepository, ICountryVatRateRepository
{
   public CountryVatRateRepository(PcClientDbContext dbContext)
      : base(dbContext)
   {
   }

   public IList<CountryVatRate> GetCountryVatRates()
   {
      return DbContext.CountryVatRates.ToList();
   }

   public void InsertCountryVatRates(IList<CountryVatRate> countryVatRates)
   {
      // AddRange only marks the rows as added; they reach the database when the context is saved.
      DbContext.CountryVatRates.AddRange(countryVatRates);
   }

   public void InsertCountryVatRate(CountryVatRate countryVatRate)
   {
      Insert(countryVatRate);
   }

   public void UpdateCountryVatRates(IList<CountryVatRate> countryVatRates)
   {
      foreach (var countryVatRate in countryVatRates)
      {
         UpdateCountryVatRate(countryVatRate);
      }
   }

   public void UpdateCountryVatRate(CountryVatRate countryVatRate)
   {
      Update(countryVatRate);
   }

   public decimal GetCountryVatRate(int countryId, DateTime dateFrom)
   {
      // Takes the rate with the latest StartingFrom strictly before dateFrom. With rates starting
      // at times 1 and 5, asking for time 5 still yields the first one. With no earlier rate, the
      // result is 0.
      return DbContext.CountryVatRates.Where(cvr => cvr.CountryId == countryId && cvr.StartingFrom < dateFrom)
         .OrderByDescending(a => a.StartingFrom).Select(cvr => cvr.VatRate).FirstOrDefault();
   }
}
