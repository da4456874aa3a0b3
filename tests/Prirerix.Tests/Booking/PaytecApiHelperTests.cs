/*
 * Drives the Paytec helper against a local stub through pairing, connecting, activating and
 * paying, with the stub's test endpoint deciding when a payment goes through. A wrong pairing code
 * gives an empty string, and the right one gives JSON holding the access token that every later
 * call takes.
 */
using Newtonsoft.Json;
using Prirerix.Api.Stub;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;

namespace Prirerix.Tests.Booking;

public class PaytecApiHelperTests
{
    [Fact]
    public async Task PairedTerminalRefusesPaymentUntilTheTestApprovesIt()
    {
        await using var stub = await StubServer.StartAsync();
        var helper = PaytecApiHelper.GetInstance(stub.BaseUrl + "paytec/");

        Assert.Equal(string.Empty, await helper.PairDevice("WRONG00", "01"));
        var token = JsonConvert.DeserializeObject<PaytecPairResponse>(await helper.PairDevice("PAIR001", "01")).AccessToken;
        Assert.True(await helper.ConnectToTerminal(token, "de"));
        await helper.ActivateTerminal(token);

        // Before the approve post, the stub answers a payment with a nonzero TrxResult; after it,
        // the same 12.50 CHF payment gives 0.
        Assert.NotEqual(0, (await helper.SendPayment(token, 12.50m, CurrencyEnum.CHF, 1)).TrxResult);
        using (var http = new HttpClient())
            (await http.PostAsync(stub.BaseUrl + "paytec-test/approve", null)).EnsureSuccessStatusCode();
        Assert.Equal(0, (await helper.SendPayment(token, 12.50m, CurrencyEnum.CHF, 1)).TrxResult);
    }
}
