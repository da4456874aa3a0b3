using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.Helpers
{
    /// <summary>
    /// HTTP client of the card terminal's local API at the configured PaytecBaseUrl.
    /// Routes (relative to the base URL): POST pair, connect, activate, disconnect, transactions,
    /// transactions/{orderId}/abort; all but pair carry the access token as Bearer.
    /// </summary>
    public class PaytecApiHelper
    {
        private static readonly Dictionary<string, PaytecApiHelper> Instances = new Dictionary<string, PaytecApiHelper>();

        private readonly HttpClient _httpClient;

        private PaytecApiHelper(string baseUrl)
        {
            _httpClient = new HttpClient { BaseAddress = new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/") };
        }

        /// <summary>
        /// One instance per base URL.
        /// </summary>
        public static PaytecApiHelper GetInstance(string baseUrl)
        {
            lock (Instances)
            {
                if (!Instances.TryGetValue(baseUrl, out var instance))
                {
                    instance = new PaytecApiHelper(baseUrl);
                    Instances.Add(baseUrl, instance);
                }

                return instance;
            }
        }

        /// <summary>
        /// Pairs the terminal; returns the raw JSON of a <see cref="PaytecPairResponse"/>, or an empty string when pairing failed.
        /// </summary>
        public async Task<string> PairDevice(string pairingCode, string stationId)
        {
            var response = await Post("pair", null, new { pairingCode, stationId });
            return response is { IsSuccessStatusCode: true } ? await response.Content.ReadAsStringAsync() : string.Empty;
        }

        public async Task<bool> ConnectToTerminal(string accessToken, string languageIso)
        {
            var response = await Post("connect", accessToken, new { language = languageIso });
            return response is { IsSuccessStatusCode: true };
        }

        public async Task ActivateTerminal(string accessToken)
        {
            await Post("activate", accessToken, null);
        }

        public async Task DisconnectToTerminal(string accessToken)
        {
            await Post("disconnect", accessToken, null);
        }

        /// <summary>
        /// Starts a card payment and waits for its result; null when the terminal gave no answer.
        /// </summary>
        public async Task<PaytecTransactionResponse> SendPayment(string accessToken, decimal amount, CurrencyEnum currency, int orderId)
        {
            var response = await Post("transactions", accessToken, new { amount, currency = currency.ToThreeLettersIsoCode(), orderId });
            if (response is not { IsSuccessStatusCode: true })
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PaytecTransactionResponse>(await response.Content.ReadAsStringAsync());
        }

        public async Task<bool> AbortPayment(string accessToken, int orderId)
        {
            var response = await Post("transactions/" + orderId + "/abort", accessToken, null);
            if (response is not { IsSuccessStatusCode: true })
            {
                return false;
            }

            var result = JsonConvert.DeserializeAnonymousType(await response.Content.ReadAsStringAsync(), new { aborted = false });
            return result?.aborted == true;
        }

        /// <summary>
        /// Posts the body as JSON; null when the terminal API cannot be reached.
        /// </summary>
        private async Task<HttpResponseMessage> Post(string path, string accessToken, object body)
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, path)
            {
                Content = new StringContent(body == null ? "{}" : JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            if (!string.IsNullOrEmpty(accessToken))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            }

            try
            {
                return await _httpClient.SendAsync(request);
            }
            catch (HttpRequestException)
            {
                return null;
            }
        }
    }
}
