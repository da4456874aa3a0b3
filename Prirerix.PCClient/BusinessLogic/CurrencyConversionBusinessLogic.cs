/*
 * Refreshes the local currency conversion table from the API when connected, matching by Id.
 * Remote records with unknown Ids are inserted and known ones replaced, and the changes are saved
 * in one Commit. An empty or null response leaves the table as it is, as do local rows absent from
 * the response.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class CurrencyConversionBusinessLogic : ICurrencyConversionBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly ICurrencyConversionRepository _currencyConversionRepository;

    public CurrencyConversionBusinessLogic(VellaTro vellaTro, ICurrencyConversionRepository currencyConversionRepository)
    {
        _vellaTro = vellaTro;
        _currencyConversionRepository = currencyConversionRepository;
    }

    public async Task SyncCurrencyConversions()
    {
        if (_vellaTro.HasConnectionToApi == false)
        {
            return;
        }
        var response = await _vellaTro.GetCurrencyConversions();
        if (response != null && response.CurrencyConversions.Count > 0)
        {
            var localCurrencyConversions = _currencyConversionRepository.GetAllCurrencyConversions();
            // Used only for the Id lookup. A null local list sends every remote record to insert,
            // and duplicate local Ids would make ToDictionary throw.
            Dictionary<int, CurrencyConversion> localDict = localCurrencyConversions == null ? [] : localCurrencyConversions.ToDictionary(cc => cc.Id, cc => cc);
            List<CurrencyConversion> insertCcList = [];
            List<CurrencyConversion> updateCcList = [];
            foreach (var remoteCc in response.CurrencyConversions)
            {
                // Built fresh from the remote record even when the Id already exists locally, so
                // the update carries new objects rather than the loaded ones.
                var localCc = new CurrencyConversion();
                localCc.MapCurrencyConversionApiModel(remoteCc);

                if (localDict.ContainsKey(remoteCc.Id))
                {
                    updateCcList.Add(localCc);
                }
                else
                {
                    insertCcList.Add(localCc);
                }
            }
            if (insertCcList.Count > 0)
            {
                _currencyConversionRepository.InsertCurrencyConversions(insertCcList);
            }
            if (updateCcList.Count > 0)
            {
                _currencyConversionRepository.UpdateCurrencyConversions(updateCcList);
            }
            _currencyConversionRepository.Commit();
        }
    }
}
