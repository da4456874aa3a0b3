/*
 * Refreshes the local country VAT rate table from the API and answers rate lookups from the local
 * store only. Remote records are matched to local ones by Id; unknown Ids are inserted and known
 * Ids are replaced, all saved in one Commit. Local rates missing from the response are left
 * untouched.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class CountryVatRateBusinessLogic : ICountryVatRateBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly ICountryVatRateRepository _countryVatRateRepository;

    public CountryVatRateBusinessLogic(VellaTro vellaTro, ICountryVatRateRepository countryVatRateRepository)
    {
        _vellaTro = vellaTro;
        _countryVatRateRepository = countryVatRateRepository;
    }

    public async Task SyncCountryVatRates()
    {
        if (_vellaTro.HasConnectionToApi == false)
        {
            return;
        }
        var response = await _vellaTro.GetCountryVatRates();
        if (response != null && response.CountryVatRates.Count > 0)
        {
            var localCountryVatRates = _countryVatRateRepository.GetCountryVatRates();
            // Indexed only to decide between insert and update. A null local list means every
            // remote rate is inserted, and duplicate local Ids would make ToDictionary throw.
            Dictionary<int, CountryVatRate> localDict = localCountryVatRates == null ? [] : localCountryVatRates.ToDictionary(cv => cv.Id, cv => cv);
            List<CountryVatRate> insertCvList = [];
            List<CountryVatRate> updateCvList = [];
            foreach (var remoteCv in response.CountryVatRates)
            {
                // A fresh entity is built even for updates, so the update list carries new objects
                // with the remote Id rather than the instances loaded above.
                var localCv = new CountryVatRate();
                localCv.MapCountryVatRateApiModel(remoteCv);

                if (localDict.ContainsKey(remoteCv.Id))
                {
                    updateCvList.Add(localCv);
                }
                else
                {
                    insertCvList.Add(localCv);
                }
            }
            if (insertCvList.Count > 0)
            {
                _countryVatRateRepository.InsertCountryVatRates(insertCvList);
            }
            if (updateCvList.Count > 0)
            {
                _countryVatRateRepository.UpdateCountryVatRates(updateCvList);
            }
            _countryVatRateRepository.Commit();
        }
    }

    /// <summary>
    /// Reads only the local store, so the result reflects the last successful SyncCountryVatRates.
    /// </summary>
    public decimal GetCountryVatRate(int countryId, DateTime dateFrom)
    {
        return _countryVatRateRepository.GetCountryVatRate(countryId, dateFrom);
    }
}
