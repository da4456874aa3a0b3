/*
 * Wraps a REST API behind one HttpClient. Each method builds a path and query string by string
 * concatenation, sends a single request, and turns the response into a model, a count, a byte
 * array or a flag. Login fetches a token with a password grant and puts it into the shared
 * client's default Authorization header, so it has to run before calls that need it, and Logout
 * removes it again. Failure handling takes a few forms: JSON reads return null, 0 or false on a
 * bad status, file exports call EnsureSuccessStatusCode and throw, some updates ignore the
 * response, and two shop basket calls return the error body inside a tuple. Apart from GetUserInfo
 * and SendPasswordEmail, which build their own HttpClient, every call goes through _client and
 * resolves against its BaseAddress.
 */
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.Common.ApiModels.CountryVatRate;
using Prirerix.Common.ApiModels.CurrencyConversion;
using Prirerix.Common.ApiModels.DeliveryPaymentFee;
using Prirerix.Common.ApiModels.Event.EventsThatAreInEventGroup;
using Prirerix.Common.ApiModels.EventCalculationDefinition;
using Prirerix.Common.ApiModels.EventInfo;
using Prirerix.Common.ApiModels.Location;
using Prirerix.Common.ApiModels.LocationInfo;
using Prirerix.Common.ApiModels.LoginUser;
using Prirerix.Common.ApiModels.LoginUserPCClientSettings;
using Prirerix.Common.ApiModels.Occupancy;
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.ApiModels.Organizer;
using Prirerix.Common.ApiModels.PayTecPayment;
using Prirerix.Common.ApiModels.PointOfSale;
using Prirerix.Common.ApiModels.PosChargeItem;
using Prirerix.Common.ApiModels.Promotion;
using Prirerix.Common.ApiModels.PromotionCode;
using Prirerix.Common.ApiModels.ScanLog;
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.ApiModels.SeatOccupancy;
using Prirerix.Common.ApiModels.ShopBasket;
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.ApiModels.TicketType;
using Prirerix.Common.ApiModels.TicketTypeInfo;
using Prirerix.Common.ApiModels.TimeSlotAvailabilityOverride;
using Prirerix.Common.ApiModels.TimeSlotDefinitionTicketType;
using Prirerix.Common.ApiModels.TimeSlotSchedule;
using Prirerix.Common.ApiModels.ZoneEvent;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Prirerix.Common.ApiModels.Event.ManageEvents;
using Prirerix.Common.ApiModels.TicketTypeByPointOfSale;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using EventApiModel = Prirerix.Common.ApiModels.Event.ManageEvents.EventApiModel;
using TicketTypeApiModel = Prirerix.Common.ApiModels.TicketType.TicketTypeApiModel;
using TicketApiModel = Prirerix.Common.ApiModels.Ticket.TicketApiModel;
using PointOfSaleApiModel = Prirerix.Common.ApiModels.PointOfSale.PointOfSaleApiModel;
using DeliveryPaymentFeeApiModel = Prirerix.Common.ApiModels.DeliveryPaymentFee.DeliveryPaymentFeeApiModel;
using LocationApiModel = Prirerix.Common.ApiModels.Location.LocationApiModel;
using SeatMapShapeZoneApiModel = Prirerix.Common.ApiModels.SeatMap.SeatMapShapeZoneApiModel;

namespace Prirerix.Common.VellaTro
{
    /// <summary>
    /// Its only state is the client, that client's default headers and the last access token. The
    /// header that Login sets is read by every later request on the same client, whichever method
    /// sends it.
    /// </summary>
    public class VellaTro
    {
        /// <summary>
        /// Most methods pass paths that start with "/". By standard URI resolution such a path
        /// replaces any path in BaseAddress. For example, with a BaseAddress ending in "/api/", the
        /// path "/Events" is resolved from the host root. The shop basket methods that concatenate
        /// BaseAddress keep that path instead.
        /// </summary>
        private readonly HttpClient _client;

        /// <summary>
        /// Every read sends a new status request and blocks until it finishes or the client times
        /// out. Reading it in a loop therefore costs one round trip each time.
        /// </summary>
        public bool HasConnectionToApi
        {
            get
            {
                // Task.Run starts GetApiStatus on the thread pool, so its await does not need to
                // resume on the caller's synchronization context while this thread waits on
                // Result. GetApiStatus catches every exception, so Result yields true or false and
                // does not throw.
                return Task.Run(() => GetApiStatus()).Result;
            }

        }

        /// <summary>
        /// Only Login assigns this, and only after the token endpoint returned no error. It holds
        /// the same string that Login placed in the Authorization header.
        /// </summary>
        public string BearerToken { get; private set; }

        /// <summary>
        /// Erzeugt ein neues Objekt des Service.
        /// </summary>
        /// <param name="httpClient">Client, ueber den auf die API zugegriffen werden soll</param>
        public VellaTro(HttpClient httpClient)
        {
            // The client is used exactly as given, with its BaseAddress, Timeout and default
            // headers. Login later writes the Authorization header onto this same instance, so
            // other code sharing the HttpClient will send that token too.
            _client = httpClient;
        }

        /// <summary>
        /// Erzeugt ein neues Objekt des Service.
        /// </summary>
        /// <param name="baseAddress">API-Endpoint auf den zugegriffen werden soll</param>
        /// <param name="timeout">Timeout des Clients</param>
        public VellaTro(Uri baseAddress, TimeSpan timeout)
        {

            // This client is created and owned here. When a request runs past the timeout,
            // HttpClient throws TaskCanceledException. GetApiStatus turns that into false; the
            // other methods let it propagate to the caller.
            _client = new HttpClient()
            {
                BaseAddress = baseAddress,
                Timeout = timeout
            };


        }

        /// <summary>
        /// Login zum Erhalten des Access-Tokens.
        /// </summary>
        /// <param name="username">ITIS-Benutzername</param>
        /// <param name="password">ITIS-Passwort</param>
        /// <returns></returns>
        public async Task<TokenResponse> Login(string username, string password, string endpointAddress)
        {
            // IdentityModel's RequestPasswordTokenAsync sends a resource-owner password grant
            // through _client to the absolute address endpointAddress + "/connect/token", so
            // BaseAddress plays no part here. The requested scopes are "api" and "openid".
            var response = await _client.RequestPasswordTokenAsync(new PasswordTokenRequest
            {
                Address = endpointAddress + "/connect/token",
                ClientId = "YOUR_CLIENT_ID",

                UserName = username,
                Password = password,
                Scope = "api openid",

                ClientSecret = "YOUR_CLIENT_SECRET"

            });

            // IsError is true both when the endpoint answers with an OAuth error and when the
            // request itself fails. In either case the lines below are skipped, so BearerToken and
            // the Authorization header keep whatever they held before.
            if (response.IsError)
            {
                // The exception message is the error code from the token endpoint, for example
                // "invalid_grant". It is not the HTTP status. When the server could not be reached,
                // the transport's exception is the inner exception.
                throw new Exception(response.Error, response.Exception);
            }

            // The token is stored before the header is set, so anyone who reads BearerToken after
            // Login returns sees the same token that later requests send.
            this.BearerToken = response.AccessToken;

            // From here on every request on _client carries "Bearer" plus the token. Expiry is not
            // tracked, so when the server starts rejecting the token the caller has to call Login
            // again.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", response.AccessToken);

            // The whole response is returned so callers can read fields beyond the access token,
            // such as ExpiresIn.
            return response;
        }

        public void Logout()
        {
            // Only the local header is cleared and no request reaches the server. Later calls on
            // _client go without authorization until Login runs again.
            _client.DefaultRequestHeaders.Authorization = null;

        }

        /// <summary>
        /// Liefert die UserInfo Daten zurück
        /// </summary>
        /// <returns></returns>
        public async Task<UserInfoResponse> GetUserInfo(string token, string endpointAddress)
        {
            // A fresh client is used instead of _client. Its BaseAddress and default header
            // therefore play no part, and the token reaches the server only through the
            // UserInfoRequest below.
            HttpClient client = new HttpClient();


            // The address is absolute, built from endpointAddress. The IdentityModel response
            // comes back unchanged, so callers check it themselves.
            return await client.GetUserInfoAsync(new UserInfoRequest
            {
                Address = endpointAddress + "/connect/userinfo",
                Token = token
            });


        }

        /// <param name="endpointAddress">Api EndPoint Adresse</param>
        /// <param name="username">ITIS Username</param>
        /// <returns></returns>
        public async Task<bool> SendPasswordEmail(string endpointAddress, string username)
        {
            // This client is built from endpointAddress alone, so the call works before Login and
            // sends no bearer header.
            var client = new HttpClient()
            {
                BaseAddress = new Uri(endpointAddress)
            };

            var request = new HttpRequestMessage()
            {
                RequestUri = new Uri(string.Format("{0}Account/PasswordForgotExternal?username={1}", client.BaseAddress, username)),
                Method = HttpMethod.Post

            };

            // A POST with no body. Network failures and timeouts throw out of this method instead
            // of producing false.
            HttpResponseMessage response = await client.SendAsync(request);

            // Only the success flag is returned and the response body is ignored. Any 2xx status
            // counts as true.
            return response.IsSuccessStatusCode;
        }




        public async Task<bool> GetApiStatus()
        {
            // A leading-slash path, resolved from the host root of _client's BaseAddress.
            const string requestUri = "/ApiStatus";

            bool result;

            // for better error handling, please do not use the .ensureSuccessStatusCode() method here.
            try
            {
                // Only exactly 200 counts as reachable. A 204, or a redirect status the handler
                // did not follow, gives false even though the server answered.
                result = (await this._client.GetAsync(requestUri)).StatusCode == HttpStatusCode.OK;
            }
            catch (Exception)
            {
                // Every exception maps to false, including timeouts, DNS failures and a missing
                // BaseAddress. This is why HasConnectionToApi can block on the task without a try
                // block.
                result = false;
            }

            return result;
        }




        /// <summary>
        /// On a 200 response, Item1 is null and Item2 holds the new order. On any other status,
        /// Item1 holds the raw response body and Item2 is null, so callers tell the cases apart by
        /// which item is set. Without arguments the order uses "CHF", TenantEnum.Prirerix,
        /// CreditcardOnsite and PrintAtHome.
        /// </summary>
        public async Task<Tuple<string, ShopBasketOrderApiModel>> CreateShopBasketOrder(int pointOfSaleId,
        int? affiliateShopId = null,
        string currency = "CHF",
        TenantEnum tenant = TenantEnum.Prirerix,
        string abbreviation = null,
            PaymentTypeEnum paymentType = PaymentTypeEnum.CreditcardOnsite,
            DeliveryMethodEnum deliveryMethod = DeliveryMethodEnum.PrintAtHome
            )
        {
            // LanguageId is always English, whatever the caller's culture. AffiliateShopId and
            // Abbreviation may be null and are serialized as they are.
            var shopBasketApiModel = new CreateShopBasketOrderApiModel()
            {
                AffiliateShopId = affiliateShopId,
                Currency = currency,
                TenantId = tenant,
                LanguageId = LanguageEnum.English,
                PaymentType = paymentType,
                DeliveryMethod = deliveryMethod,
                PointOfSaleId = pointOfSaleId,
                Abbreviation = abbreviation
            };

            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri($"{_client.BaseAddress}ShopBasket/Order"),
                Method = HttpMethod.Post,
                Content = new StringContent(JsonConvert.SerializeObject(shopBasketApiModel), Encoding.UTF8, "application/json"),
            };

            var response = await _client.SendAsync(request);

            // Only exactly 200 counts as success; a 201 Created would take the error branch.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                // GetAsync and SendAsync buffer the whole body by default, so Result here reads
                // content already in memory instead of waiting on the network.
                return new Tuple<string, ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result, null);
            }

            // Deserialized only after a 200 response. If the body is not valid
            // ShopBasketOrderApiModel JSON, Newtonsoft throws and the exception leaves the method.
            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return new Tuple<string, ShopBasketOrderApiModel>(null, getShopBasketOrderApiModelResult);
        }

        /// <summary>
        /// Posts a JSON list of tickets to the order's Tickets resource and returns the updated
        /// order, or null for any status other than 200. The server's error text is discarded,
        /// unlike in CreateShopBasketOrder.
        /// </summary>
        public async Task<ShopBasketOrderApiModel> AddTicketsToOrder(int orderId, AddTicketsToOrderApiModel addTicketsToOrderApiModel)
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri($"{_client.BaseAddress}ShopBasket/Order/{orderId}/Tickets"),
                Method = HttpMethod.Post,
                Content = new StringContent(JsonConvert.SerializeObject(addTicketsToOrderApiModel), Encoding.UTF8, "application/json")
            };

            var response = await _client.SendAsync(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }

        /// <summary>
        /// Uses the same URI as AddTicketsToOrder but with the DELETE method. HttpRequestMessage
        /// allows a JSON body on DELETE, and the body says which tickets to remove.
        /// </summary>
        public async Task<ShopBasketOrderApiModel> RemoveTicketsFromOrder(int orderId, RemoveTicketsFromOrderApiModel removeTicketsFromOrderApiModel)
        {
            HttpRequestMessage request = new HttpRequestMessage()
            {
                RequestUri = new Uri($"{_client.BaseAddress}ShopBasket/Order/{orderId}/Tickets"),
                Method = HttpMethod.Delete,
                Content = new StringContent(JsonConvert.SerializeObject(removeTicketsFromOrderApiModel), Encoding.UTF8, "application/json")
            };

            var response = await _client.SendAsync(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }

        public async Task<ShopBasketOrderApiModel> ChangePaymentType(int orderId, PaymentTypeEnum paymentType)
        {
            // The enum is cast to int, so the path carries the numeric value and not the member
            // name. A member whose value is 3 gives ".../PaymentType/3". Compare
            // SetScanLogEntryStatus, which sends the name.
            var requestUri = $"/ShopBasket/Order/{orderId}/PaymentType/{(int)paymentType}";

            // A PUT with null content sends no body; the path alone carries the change.
            var response = await _client.PutAsync(requestUri, null);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }

        /// <summary>
        /// When paidAmount is null, the query is left out and only the confirm path is sent.
        /// Returns the confirmed order, or null for any status other than 200.
        /// </summary>
        public async Task<ShopBasketOrderApiModel> ConfirmOrder(int orderId, decimal? paidAmount = null)
        {
            var requestUri = $"/ShopBasket/Order/{orderId}/Confirm";

            if (paidAmount != null)
            {
                // The decimal is formatted with the invariant culture, so 12.5 is always sent as
                // "12.5" in the query.
                requestUri += "?paidAmount=" + paidAmount.Value.ToString(CultureInfo.InvariantCulture);
            }

            var response = await _client.PutAsync(requestUri, null);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }


        /// <summary>
        /// The result has the same shape as CreateShopBasketOrder: error body and null on a status
        /// other than 200, or null and the parsed promotion result on 200. The code is placed into
        /// the path exactly as passed.
        /// </summary>
        public async Task<Tuple<string, ShopBasketPromotionOrderApiModel>> ApplyPromotionToOrder(int orderId, string code, int? eventId = null)
        {
            var requestUri = $"/ShopBasket/Order/{orderId}/PromotionCode/{code}";

            if (eventId != null)
            {
                // eventId is appended only when given. For example, eventId 7 gives
                // "/ShopBasket/Order/{orderId}/PromotionCode/{code}?eventId=7".
                requestUri += $"?eventId={eventId}";
            }


            var response = await _client.PutAsync(requestUri, null);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return new Tuple<string, ShopBasketPromotionOrderApiModel>(response.Content.ReadAsStringAsync().Result, null);
            }

            var shopBasketPromotionOrderApiModel = JsonConvert.DeserializeObject<ShopBasketPromotionOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return new Tuple<string, ShopBasketPromotionOrderApiModel>(null, shopBasketPromotionOrderApiModel);
        }


        public async Task<ShopBasketOrderApiModel> RemovePromotionCodeFromOrder(int orderId, string code)
        {
            // Same path as ApplyPromotionToOrder, but sent as DELETE and without the eventId
            // query.
            var requestUri = $"/ShopBasket/Order/{orderId}/PromotionCode/{code}";

            var response = await _client.DeleteAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }



        /// <summary>
        /// Reads the current state of a basket order; null for any status other than 200.
        /// </summary>
        public async Task<ShopBasketOrderApiModel> GetShopBasketOrder(int orderId)
        {
            var requestUri = $"/ShopBasket/Order/{orderId}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var getShopBasketOrderApiModelResult = JsonConvert.DeserializeObject<ShopBasketOrderApiModel>(response.Content.ReadAsStringAsync().Result);

            return getShopBasketOrderApiModelResult;
        }

        public async Task<EventDetailsApiModel> GetEventList(int organizerId, string filterText = "", DateTime? fromDate = null, DateTime? toDate = null, int numberToTake = 100, int numberToSkip = 0, bool isOrderByDescending = false)
        {
            // bool interpolates as "True" or "False". organizerId 5 with all defaults ends up as
            // "/Events?organizerId=5&isOrderByDescending=False&numberToTake=100&numberToSkip=0".
            string requestUri = $"/Events?organizerId={organizerId}&isOrderByDescending={isOrderByDescending}";

            // Both null and "" skip the filter. Any other text is appended exactly as given.
            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (fromDate != null)
            {
                // The date is sent in the fixed "yyyy-MM-dd HH:mm:ss" format that the export
                // methods use, so the text the server receives does not depend on the machine's
                // culture.
                requestUri += "&fromDate=" + fromDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            // The paging values are always sent, even at their defaults of 100 and 0. This differs
            // from GetOrders, which leaves out a zero skip.
            requestUri += $"&numberToTake={numberToTake}";
            requestUri += $"&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            // Returns null for any status other than 200, and the parsed event page otherwise.
            return JsonConvert.DeserializeObject<EventDetailsApiModel>(response.Content.ReadAsStringAsync().Result);

        }

        /// <summary>
        /// Downloads a file of events filtered like GetEventList, plus sales region and tenant.
        /// Every filter is optional except languageCode.
        /// </summary>
        public async Task<byte[]> ExportEventList(string filterText, string languageCode, int? organizerId, DateTime? fromDate, DateTime? toDate,
            int? salesRegion, int? tenant)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            // Only a date that was passed is formatted; a null date leaves the string null, and
            // the checks below skip the key.
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            // Trim is called on languageCode, so a null languageCode throws NullReferenceException
            // before any request is sent.
            var requestUri = $"/Events/ExportList?languageCode=" + languageCode.Trim();

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDateStr;
            }

            if (salesRegion != null)
            {
                // The key is "salesRegionId" here, while the bookkeeping reports send the same
                // kind of value as "salesRegion".
                requestUri += $"&salesRegionId={salesRegion}";
            }

            if (tenant != null)
            {
                requestUri += $"&tenantId={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            // Any status outside 2xx throws HttpRequestException, so callers never get a partial
            // or empty array for a failed export.
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }


        public async Task<int> CountEvents(int organizerId, string filterText = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            // Every key is always present. A null filter or date interpolates as an empty value,
            // so with only organizerId 5 the query reads
            // "organizerId=5&filterText=&fromDate=&toDate=".
            string requestUri = $"/Events/Count?organizerId={organizerId}&filterText={filterText}&fromDate={fromDate?.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}&toDate={toDate?.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                // A failed request returns 0, the same value as a real count of zero.
                return 0;
            }

            // The body is parsed as a JSON integer, for example "42" becomes 42.
            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }


        /// <summary>
        /// Loads one event for editing; null for any status other than 200.
        /// </summary>
        public async Task<EventApiModel> GetEventById(int eventId)
        {

            var requestUri = $"/Event/{eventId}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<EventApiModel>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Returns the number of tickets sold, or null when the status is not 200.
        /// </summary>
        public async Task<int?> GetTicketSoldOfEvent(int eventId)
        {

            var requestUri = $"/Event/{eventId}/TicketsSold";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            // The body is read as plain text.
            var resultString = response.Content.ReadAsStringAsync().Result;

            // Convert.ToInt32 needs bare digits: "42" gives 42, while "" or a quoted "\"42\""
            // throws FormatException out of the method.
            var numberOfSoldTickets = Convert.ToInt32(resultString);

            return numberOfSoldTickets;
        }

        /// <summary>
        /// Same request-and-parse shape as GetTicketSoldOfEvent, with the same integer-text rule,
        /// for the CurrentEntries resource.
        /// </summary>
        public async Task<int?> GetCurrentEntriesOfEvent(int eventId)
        {

            var requestUri = $"/Event/{eventId}/CurrentEntries";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var resultString = response.Content.ReadAsStringAsync().Result;

            var result = Convert.ToInt32(resultString);

            return result;
        }
        /// <summary>
        /// Same shape again, for the CurrentExits resource. The result is null only when the status
        /// is not 200.
        /// </summary>
        public async Task<int?> GetCurrentExitsOfEvent(int eventId)
        {

            var requestUri = $"/Event/{eventId}/CurrentExits";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var resultString = response.Content.ReadAsStringAsync().Result;

            var result = Convert.ToInt32(resultString);

            return result;
        }

        /// <summary>
        /// Same shape, for the CurrentlyInside resource. A body that is not integer text throws
        /// instead of giving null.
        /// </summary>
        public async Task<int?> GetCustomersCurrentlyInsideOfEvent(int eventId)
        {

            var requestUri = $"/Event/{eventId}/CurrentlyInside";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var resultString = response.Content.ReadAsStringAsync().Result;

            var numberOfCustomers = Convert.ToInt32(resultString);

            return numberOfCustomers;
        }

        /// <summary>
        /// Loads the event's info texts; null for any status other than 200.
        /// </summary>
        public async Task<EventInfosApiModel> GetEventInfosByEventId(int eventId)
        {
            string requestUri = $"/Event/{eventId}/Infos";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<EventInfosApiModel>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Loads one ticket type; null for any status other than 200.
        /// </summary>
        public async Task<TicketTypeApiModel> GetTicketTypeById(int ticketTypeId)
        {
            string requestUri = $"/ticketType/{ticketTypeId}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketTypeApiModel>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Loads the ticket types of one event as a single wrapper model; null for any status other
        /// than 200.
        /// </summary>
        public async Task<TicketTypesApiModel> GetTicketTypesOfEvent(int eventId)
        {
            string requestUri = $"/Event/{eventId}/TicketTypes";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketTypesApiModel>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Loads the info texts of one ticket type; null for any status other than 200.
        /// </summary>
        public async Task<TicketTypeInfosApiModel> GetTicketTypeInfosByTicketTypeId(int ticketTypeId)
        {
            var requestUri = $"/TicketType/{ticketTypeId}/Infos";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketTypeInfosApiModel>(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Downloads an export of the organizer's promotions, optionally limited to some ids.
        /// </summary>
        public async Task<byte[]> GetExportPromotions(int organizerId, string languageCode, List<int> promotionIds = null)
        {
            var requestUri = $"/Promotion/Export?organizerId={organizerId}&languageCode={languageCode}";

            if (promotionIds != null && promotionIds.Any())
            {
                // Each id becomes its own repeated key. The list [3, 7] adds
                // "&promotionIds=3&promotionIds=7", while a null or empty list adds nothing.
                requestUri += "&" + string.Join("&", promotionIds.Select(id => string.Format("promotionIds={0}", id)));
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Downloads the document bytes for one organizer account transaction and throws on any
        /// status outside 2xx.
        /// </summary>
        public async Task<byte[]> GetEventCalculationPdf(int organizerAccountTransactionId)
        {
            var requestUri = $"/OrganizerAccountTransaction/{organizerAccountTransactionId}/Pdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> ExportEventCalculations(string languageCode, int accountId, int? eventId, DateTime? fromDate = null, DateTime? toDate = null)
        {

            // languageCode and accountId are always sent; eventId and the dates below are added
            // only when given.
            var requestUri = $"/Event/Calculations/Export?languageCode={languageCode}&accountId={accountId}";


            if (eventId != null)
            {
                requestUri += $"&eventId={eventId}";
            }

            if (fromDate != null)
            {
                // The date is formatted only inside the null check, so an absent date never adds a
                // key.
                string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");

                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

                requestUri += "&toDate=" + toDateStr;
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Returns the response itself, not its bytes, so the caller owns it: it must read the
        /// content and dispose it. Any status outside 2xx throws before the caller receives it.
        /// </summary>
        public async Task<HttpResponseMessage> GetEventCalculationDocument(int organizerAccountTransactionId)
        {
            var requestUri = $"/OrganizerAccountTransaction/{organizerAccountTransactionId}/Document";

            var response = await _client.GetAsync(requestUri);

            response.EnsureSuccessStatusCode();

            return response;
        }

        public async Task<byte[]> GetPdfTicketsOfOrderByOrderId(int orderId, int organizerId)
        {
            string requestUri = "";
            // An organizerId of 0 means "not given", and the query is left out entirely. Any other
            // value, including a negative one, is sent.
            if (organizerId != 0)
            {
                requestUri = $"/Order/{orderId}/TicketsPdf?organizerId={organizerId}";
            }
            else
            {
                requestUri = $"/Order/{orderId}/TicketsPdf";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Downloads a combined receipt-and-tickets PDF for one order and throws on any status
        /// outside 2xx.
        /// </summary>
        public async Task<byte[]> GetPdfReceiptAndTicketsOfOrderByOrderId(int orderId)
        {
            string requestUri = $"/Order/{orderId}/PingenReceiptAndTicketsPdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Downloads the ticket PDFs for all tickets of one ticket type and throws on any status
        /// outside 2xx.
        /// </summary>
        public async Task<byte[]> GetPdfTicketsByTicketTypeId(int ticketTypeId)
        {
            string requestUri = $"/TicketType/{ticketTypeId}/TicketsPdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Liefert ein Pain XML zurueck
        /// </summary>
        /// <param name="paymentRunId"></param>
        /// <returns>byte[], HttpStatusCode, string</returns>
        public async Task<(byte[], HttpStatusCode, string)> GetPainXmlPaymentRunByPaymentRunId(int paymentRunId)
        {
            // Returns a tuple of bytes, status and message instead of throwing, so callers can
            // show the server's text.
            var requestUri = $"/PaymentRun/{paymentRunId}/PaymentRunPainXml";

            var response = await _client.GetAsync(requestUri);

            // Every status other than 200 is reported as NotFound together with the body text; a
            // 500, for example, also comes back as (null, NotFound, body).
            if (response.StatusCode != HttpStatusCode.OK)
            {
                string payload = response.Content.ReadAsStringAsync().Result;

                return (null, HttpStatusCode.NotFound, payload);
            }

            // The status is 200 at this point, so this call does not throw.
            response.EnsureSuccessStatusCode();

            // On success the message item is always the literal "OK".
            return ((await response.Content.ReadAsByteArrayAsync()), HttpStatusCode.OK, "OK");
        }

        /// <summary>
        /// Downloads the export of one payment run and throws on any status outside 2xx.
        /// </summary>
        public async Task<byte[]> ExportPaymentRunByPaymentRunId(int paymentRunId)
        {
            var requestUri = $"/PaymentRun/{paymentRunId}/Export";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetReceiptOfOrderByOrderId(int orderId, int organizerId)
        {
            string requestUri = "";
            // As in GetPdfTicketsOfOrderByOrderId, an organizerId of 0 drops the query parameter.
            if (organizerId != 0)
            {
                requestUri = $"/Order/{orderId}/Receipt?organizerId={organizerId}";
            }
            else
            {
                requestUri = $"/Order/{orderId}/Receipt";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Downloads the wallet pass file of one ticket as raw bytes and throws on any status
        /// outside 2xx.
        /// </summary>
        public async Task<byte[]> GetPkPassOfTicket(int ticketId)
        {
            string requestUri = $"/Ticket/{ticketId}/PkPass";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetEventStatisticsDataGroupByTicketType(int eventId, string languageCode, string currency, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets = false)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            // Both date keys are always present, with an empty value when the date is null.
            // eventId 9 without dates sends
            // "...&eventId=9&fromDate=&toDate=&includeCancelledTickets=False".
            var requestUri = $"/Statistic/GroupByTicketType/Export?languageCode={languageCode}&currency={currency}&eventId={eventId}&fromDate={fromDateStr}&toDate={toDateStr}&includeCancelledTickets={includeCancelledTickets}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Same query as the ticket type grouping; only the grouping segment of the path differs.
        /// </summary>
        public async Task<byte[]> GetEventStatisticsDataGroupByPos(int eventId, string languageCode, string currency, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets = false)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            // The query layout matches GetEventStatisticsDataGroupByTicketType key for key.
            var requestUri = $"/Statistic/GroupByPos/Export?languageCode={languageCode}&currency={currency}&eventId={eventId}&fromDate={fromDateStr}&toDate={toDateStr}&includeCancelledTickets={includeCancelledTickets}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Same query shape, grouped by payment method.
        /// </summary>
        public async Task<byte[]> GetEventStatisticsDataGroupByPaymentMethod(int eventId, string languageCode, string currency, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets = false)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            var requestUri = $"/Statistic/GroupByPaymentMethod/Export?languageCode={languageCode}&currency={currency}&eventId={eventId}&fromDate={fromDateStr}&toDate={toDateStr}&includeCancelledTickets={includeCancelledTickets}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Same query shape, but scoped by eventGroupId instead of eventId.
        /// </summary>
        public async Task<byte[]> GetEventStatisticsDataGroupByEventGroup(int eventGroupId, string languageCode, string currency, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets = false)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            var requestUri = $"/Statistic/GroupByEventGroup/Export?languageCode={languageCode}&currency={currency}&eventGroupId={eventGroupId}&fromDate={fromDateStr}&toDate={toDateStr}&includeCancelledTickets={includeCancelledTickets}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetEventStatisticsDataGroupByEvent(int organizerId, string languageCode, string currency, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets = false)
        {
            // Scoped by organizer. Unlike the other statistic exports, the date keys are added
            // only when a date is given.
            var requestUri = $"/Statistic/GroupByEvent/Export?organizerId={organizerId}&languageCode={languageCode}&currency={currency}&includeCancelledTickets={includeCancelledTickets}";

            // Convert the DateTime into a MySql compatible string format.
            requestUri += (fromDate == null) ? "" : "&fromDate=" + fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            // The ternary adds nothing for a null date, so with no dates the query ends at
            // includeCancelledTickets.
            requestUri += (toDate == null) ? "" : "&toDate=" + toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// includeCancelledTickets defaults to true here, while the statistic exports above default
        /// to false. The ids are not checked against each other, so any combination of them is
        /// sent.
        /// </summary>
        public async Task<byte[]> GetAddressListForEventStatistics(string languageCode, int? organizerId = null, int? eventId = null, int? eventGroupId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true)
        {
            var requestUri = $"/Addresses/Export?languageCode={languageCode}&includeCancelledTickets={includeCancelledTickets}";

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId}";
            }

            if (eventGroupId != null)
            {
                requestUri += $"&eventGroupId={eventGroupId}";
            }

            if (fromDate != null)
            {
                var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&toDate=" + toDateStr;
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetStandardTicketListForEventStatistics(string languageCode, int? organizerId = null, int? eventId = null, int? eventGroupId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true)
        {
            // Same optional-id and optional-date pattern as GetAddressListForEventStatistics, on
            // the Ticket/Statistics/Standard path.
            var requestUri = $"/Ticket/Statistics/Standard?languageCode={languageCode}&includeCancelledTickets={includeCancelledTickets}";

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId}";
            }

            if (eventGroupId != null)
            {
                requestUri += $"&eventGroupId={eventGroupId}";
            }

            if (fromDate != null)
            {
                var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&toDate=" + toDateStr;
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }


        public async Task<byte[]> GetFullTicketListForEventStatistics(string languageCode, int? organizerId = null, int? eventId = null, int? eventGroupId = null, string templateName = "", DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true)
        {
            // Same pattern on the Tickets/Statistics/Full path, plus an optional templateName that
            // is sent only when it is non-empty.
            var requestUri = $"/Tickets/Statistics/Full?languageCode={languageCode}&includeCancelledTickets={includeCancelledTickets}";

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId}";
            }

            if (eventGroupId != null)
            {
                requestUri += $"&eventGroupId={eventGroupId}";
            }

            if (!string.IsNullOrEmpty(templateName))
            {
                requestUri += "&templateName=" + templateName;
            }

            if (fromDate != null)
            {
                var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&toDate=" + toDateStr;
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetOrderListForEventStatistics(string languageCode, int? organizerId, int? eventId, int? eventGroupId, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledOrders = true)
        {
            // Same pattern for orders. The cancel flag is sent under the key
            // includeCancelledOrders.
            string requestUri = $"/Orders/Statistics?languageCode={languageCode}&includeCancelledOrders={includeCancelledOrders}";

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId}";
            }

            if (eventGroupId != null)
            {
                requestUri += $"&eventGroupId={eventGroupId}";
            }

            if (fromDate != null)
            {
                var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");
                requestUri += "&toDate=" + toDateStr;
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetEventSummary(int eventId, string languageCode)
        {

            // Downloads an event summary in the given language and throws on any status outside
            // 2xx.
            var requestUri = $"/Event/{eventId}/Summary?languageCode={languageCode}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetTicketPreview(int ticketTypeId, string languageCode)
        {
            // Downloads a rendered preview of a ticket type and throws on any status outside 2xx.
            var requestUri = $"/TicketType/{ticketTypeId}/Preview?languageCode={languageCode}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport1(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant,
            bool includeAllPaymentMethods = false)
        {
            // fromDate and toDate are non-nullable in all the bookkeeping reports, so both are
            // always sent.
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // The query starts right after "?", so the first key has no leading "&".
            string requestUri = "/BookKeeping/Report1?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            // salesRegion, currency and tenant are sent only when given; includeAllPaymentMethods
            // is always sent, as "True" or "False".
            if (salesRegion != null)
            {
                requestUri += $"&salesRegion={salesRegion}";
            }
            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            requestUri += $"&includeAllPaymentMethods={includeAllPaymentMethods}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport2(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant = null)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // currency is placed first and is not checked, so a null currency sends an empty
            // "currency=". tenant is the only optional key.
            string requestUri = "/BookKeeping/Report2?currency=" + currency;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport3(string currency, DateTime latestEventCalcDate,
            string languageCode,
            int? tenant,
            bool excludeCreditCardPayments = false)
        {
            var latestEventCalcDateStr = latestEventCalcDate.ToString("yyyy-MM-dd HH:mm:ss");


            // This report takes one cut-off date instead of a range. excludeCreditCardPayments is
            // always sent.
            string requestUri = $"/BookKeeping/Report3?excludeCreditCardPayments={excludeCreditCardPayments}&latestEventCalcDate={latestEventCalcDateStr}";

            // languageCode and currency are appended without a null check; a null value becomes
            // empty text.
            requestUri += "&languageCode=" + languageCode + "&currency=" + currency;

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport4(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // In this report both salesRegion and tenant are always sent, so a null value gives an
            // empty key such as "&salesRegion=".
            string requestUri = "/BookKeeping/Report4?currency=" + currency;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&salesRegion={salesRegion}";

            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport5(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Builds the same query layout as GetBookKeepingReport4 under the Report5 path.
            string requestUri = "/BookKeeping/Report5?currency=" + currency;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&salesRegion={salesRegion}";

            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport6(string currency, DateTime latestEventCalcDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var latestEventCalcDateStr = latestEventCalcDate.ToString("yyyy-MM-dd HH:mm:ss");

            // The cut-off key here is spelled "LatestEventCalcDate", while Report3 sends
            // "latestEventCalcDate".
            string requestUri = $"/BookKeeping/Report6?LatestEventCalcDate=" + latestEventCalcDateStr;

            requestUri += "&languageCode=" + languageCode + "&currency=" + currency;

            // salesRegion and tenant are optional here, unlike in Report4 and Report5.
            if (salesRegion != null)
            {
                requestUri += $"&salesRegion={salesRegion}";
            }


            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport7(string currency,
            DateTime latestEventCalcDate,
            string languageCode,
            int? tenant)
        {
            var latestEventCalcDateStr = latestEventCalcDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Cut-off style like Report6, but currency is added only when it is non-null and there
            // is no salesRegion.
            string requestUri = "/BookKeeping/Report7?LatestEventCalcDate=" + latestEventCalcDateStr;

            requestUri += "&languageCode=" + languageCode;

            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport10(
            string currency,
            DateTime latestEventCalcDate,
            string languageCode,
            int? tenant)
        {
            var latestEventCalcDateStr = latestEventCalcDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Cut-off style; languageCode and currency are always appended and tenant is optional.
            string requestUri = $"/BookKeeping/Report10?LatestEventCalcDate=" + latestEventCalcDateStr;

            requestUri += "&languageCode=" + languageCode + "&currency=" + currency;

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport11(string currency,
            DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Range report whose tenant key is always sent, empty when tenant is null.
            string requestUri = "/BookKeeping/Report11?currency=" + currency;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport12(
            DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Takes no currency; languageCode comes first and tenant is always sent.
            string requestUri = "/BookKeeping/Report12?languageCode=" + languageCode;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport13(DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Starts with fromDate; tenant is always sent.
            string requestUri = "/BookKeeping/Report13?fromDate=" + fromDateStr;


            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport14(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // currency, salesRegion and tenant are all optional here.
            string requestUri = "/BookKeeping/Report14?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }

            if (salesRegion != null)
            {
                requestUri += $"&salesRegion={salesRegion}";
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport15(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // currency and tenant are optional, and there is no salesRegion.
            string requestUri = "/BookKeeping/Report15?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }



            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport16(int countryId, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            string requestUri = "/BookKeeping/Report16?";
            // countryId is a required int and opens the query; salesRegion and tenant are
            // optional.
            requestUri += $"countryId={countryId}";

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            if (salesRegion != null)
            {
                requestUri += $"&salesRegion={salesRegion}";
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport17(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int vatAccountId,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            string requestUri = "/BookKeeping/Report17?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            // vatAccountId is required and always sent; currency and tenant are optional.
            requestUri += $"&vatAccountId={vatAccountId}";

            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport18(DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Only the date range, language and an optional tenant.
            string requestUri = "/BookKeeping/Report18?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport19(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant,
            bool includeAllPaymentMethods = false)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // Like Report1 plus an always-present currency, salesRegion and tenant, each empty
            // when null; includeAllPaymentMethods defaults to false.
            string requestUri = "/BookKeeping/Report19?currency=" + currency;

            requestUri += "&fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;

            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&salesRegion={salesRegion}";
            requestUri += $"&tenant={tenant}";

            requestUri += $"&includeAllPaymentMethods={includeAllPaymentMethods}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport20(string currency, DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // currency, salesRegion and tenant are all optional, as in Report14, under the
            // Report20 path.
            string requestUri = "/BookKeeping/Report20?";

            requestUri += "fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            if (salesRegion != null)
            {
                requestUri += $"&salesRegion={salesRegion}";
            }

            if (currency != null)
            {
                requestUri += "&currency=" + currency;
            }

            if (tenant != null)
            {
                requestUri += $"&tenant={tenant}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport21(DateTime fromDate,
            DateTime toDate,
            string languageCode,
            int? salesRegion,
            int? tenant)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");

            // No currency; salesRegion and tenant are always sent, empty when null.
            string requestUri = "/BookKeeping/Report21?fromDate=" + fromDateStr;
            requestUri += "&toDate=" + toDateStr;
            requestUri += "&languageCode=" + languageCode;

            requestUri += $"&salesRegion={salesRegion}";
            requestUri += $"&tenant={tenant}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport22(string languageCode)
        {
            // Takes only the language; throws on any status outside 2xx.
            var requestUri = "/BookKeeping/Report22?languageCode=" + languageCode;

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetBookKeepingReport23(string languageCode)
        {
            // Takes only the language, like Report22.
            var requestUri = "/BookKeeping/Report23?languageCode=" + languageCode;

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> ExportReport24Organizers1(string languageCode, bool markExportedList)
        {
            // markExportedList is always sent, as "True" or "False", on a GET request.
            var requestUri = $"/BookKeeping/Report24/Organizers1?languageCode={languageCode}&markExportedList={markExportedList}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> ExportReport24Organizers2(string languageCode, bool markExportedList)
        {
            // Same query as ExportReport24Organizers1 under the Organizers2 path.
            var requestUri = $"/BookKeeping/Report24/Organizers2?languageCode={languageCode}&markExportedList={markExportedList}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Request the set map of an event as an SVG element
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns></returns>
        public async Task<byte[]> GetSeatMapOfEvent(int eventId, bool withStatusOfSale, string languageCode)
        {
            // Downloads the event's seat map as SVG bytes. withStatusOfSale is sent as "True" or
            // "False".
            var requestUri = $"/Event/SeatMap/SVG?" +
                $"eventId={eventId}&withStatusOfSale={withStatusOfSale}" +
                $"&languageCode={languageCode}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<TicketListApiModel> GetTicketList(int? organizerId = null, int? eventId = null, int? eventGroupId = null, int numberToSkip = 0)
        {
            // At least one scope must be given, otherwise the method throws before any request is
            // made.
            if (organizerId == null && eventId == null && eventGroupId == null)
            {
                throw new Exception("You have to set the parameter \"organizerId\" or the \"eventId\" or the \"eventGroupId\".");
            }

            // Any pair that is set already triggers this, so the all-three clause adds nothing and
            // the rule is "exactly one". organizerId 5 alone passes; organizerId 5 together with
            // eventId 2 throws.
            if (organizerId != null && eventId != null && eventGroupId != null ||
                ((organizerId != null && eventId != null) || (organizerId != null && eventGroupId != null) || (eventId != null && eventGroupId != null)))
            {
                throw new Exception("You can only set the parameter \"organizerId\" or the \"eventId\" or the \"eventGroupId\".");
            }

            string requestUri = $"/Tickets?numberToSkip={numberToSkip}";

            // The branches follow the order organizer, event, group. After the checks above,
            // exactly one of them applies.
            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId.Value}";
            }
            else if (eventId != null)
            {
                requestUri += $"&eventId={eventId.Value}";
            }
            else
            {
                requestUri += $"&eventGroupId={eventGroupId.Value}";
            }

            var response = await _client.GetAsync(requestUri);
            // Unlike most JSON reads in this class, a failed status throws HttpRequestException
            // instead of returning null.
            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<TicketListApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<TicketListApiModel> GetEventTicketList(int eventId, int page = 0, bool extendedPage = false)
        {
            // page and extendedPage are always sent; extendedPage appears as "True" or "False".
            // Returns null for any status other than 200.
            var requestUri = $"/Event/{eventId}/Tickets?page={page}&extendedPage={extendedPage}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketListApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<TicketApiModel> GetTicketById(int? ticketId = null, string uniqueKey = null, string code = null)
        {
            // null and "" both count as unset for uniqueKey and code.
            if (ticketId == null && string.IsNullOrEmpty(uniqueKey) && string.IsNullOrEmpty(code))
            {
                throw new Exception("You have to set the parameter \"ticketId\" or the \"uniqueKey\".");
            }

            // Rejects any two identifiers set together, so exactly one of ticketId, uniqueKey and
            // code reaches the branches below.
            if (!string.IsNullOrEmpty(uniqueKey) && ticketId != null ||
               (!string.IsNullOrEmpty(code) && ticketId != null) ||
                !string.IsNullOrEmpty(uniqueKey) && !string.IsNullOrEmpty(code))
            {
                throw new Exception("You must only set the parameter \"ticketId\" or the \"uniqueKey\".");
            }

            string requestUri = "";
            // ticketId takes the path form; uniqueKey and code use query strings on "/Ticket".
            if (ticketId != null)
            {
                requestUri = $"/Ticket/{ticketId.Value}";
            }
            else if (!string.IsNullOrEmpty(uniqueKey))
            {
                requestUri = "/Ticket?uniqueKey=" + uniqueKey;
            }
            else
            {
                requestUri = "/Ticket?code=" + code;
            }

            var response = await _client.GetAsync(requestUri);

            // Any 2xx is accepted here, unlike the methods that require exactly 200.
            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<bool> CancelTicketByOrganizer(int ticketId, string stationId)
        {
            // A null stationId interpolates as an empty value, giving "?stationId=".
            var requestUri = $"/Organizer/Ticket/{ticketId}/Cancel?stationId={stationId}";

            var response = await _client.DeleteAsync(requestUri);

            // Any status outside 2xx gives false. Transport errors throw instead.
            if (response.IsSuccessStatusCode == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads one point of sale; null for any status outside 2xx.
        /// </summary>
        public async Task<PointOfSaleApiModel> GetPointOfSaleById(int pointOfSaleId)
        {
            var requestUri = $"/PointOfSale/{pointOfSaleId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PointOfSaleApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<PosChargeItemsApiModel> GetPosChargeItemsByPosChargeGroupId(int posChargeGroupId)
        {

            // Loads the charge items of one charge group; null for any status outside 2xx.
            var requestUri = $"/PosChargeItems/{posChargeGroupId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PosChargeItemsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<OrderDetailsApiModel> GetOrderDetailsByOrderId(int orderId)
        {
            // Loads the order details; null for any status outside 2xx.
            var requestUri = $"/Order/{orderId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<OrderDetailsApiModel>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Gibt nach Angabe der angegebenen Parameter einen 
        /// Filter zum Abruf der Orders zurück.
        /// </summary>
        /// <param name="includeCancelledOrders">Gibt an, ob Orders mit dem Status "Storniert" einbezogen werden sollen</param>
        public async Task<OrdersApiModel> GetOrders(int? organizerId = null, int? eventId = null, bool includeCancelledOrders = true, string filterText = "", 
            DateTime? fromDate = null, DateTime? toDate = null, int numberToSkip = 0, bool isLiveOrder = false)
        {
            // Exactly one of organizerId and eventId must be given: both set throws here, neither
            // set throws below.
            if(organizerId != null && eventId != null)
            {
                throw new Exception("only organizerId or eventId must be set.");
            }
     
            if(organizerId == null && eventId == null)
            {
                throw new Exception("organizerId or eventId must be set.");
            }

            // organizerId is always written. When only eventId 12 is given, the query starts
            // "/Orders?organizerId=&eventId=12&includeCancelledOrders=True".
            string requestUri = $"/Orders?organizerId={organizerId}";

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId.Value}";
            }

            requestUri += $"&includeCancelledOrders={includeCancelledOrders}";

            // isLiveOrder is sent only when it is true, so false leaves the key out.
            if (isLiveOrder)
            {
                requestUri += "&isLiveOrder=true";
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (fromDate != null)
            {
                // The date uses the fixed export format, independent of the current culture.
                requestUri += "&fromDate=" + fromDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            // A skip of 0 is left out; any other value is sent, including a negative one.
            if(numberToSkip != 0)
            {
                requestUri += $"&numberToSkip={numberToSkip}";
            }

            var response = await _client.GetAsync(requestUri);

            // Returns null for any status outside 2xx, and the parsed page otherwise.
            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<OrdersApiModel>(await response.Content.ReadAsStringAsync());
        }


        public async Task<int> CountOrders(int? organizerId = null, int? eventId = null, bool includeCancelledOrders = true, string filterText = "",
                 DateTime? fromDate = null, DateTime? toDate = null, bool isLiveOrder = false)
        {
            // Same one-of-two rule as GetOrders, with the same filter keys, but without paging.
            if (organizerId != null && eventId != null)
            {
                throw new Exception("only organizerId or eventId must be set.");
            }

            if (organizerId == null && eventId == null)
            {
                throw new Exception("organizerId or eventId must be set.");
            }

            string requestUri = $"/Orders/Count?organizerId={organizerId}";

            if (eventId != null)
            {
                requestUri += $"&eventId={eventId.Value}";
            }

            requestUri += $"&includeCancelledOrders={includeCancelledOrders}";

            if (isLiveOrder)
            {
                requestUri += "&isLiveOrder=true";
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDate.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }


            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                // A failed request returns 0, the same value as an empty result.
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }


        public async Task<int> CountTickets(int? organizerId = null, int? eventId = null, int? eventGroupId = null)
        {
            // Exactly one of the three scopes must be given; the check below mirrors
            // GetTicketList.
            if (organizerId == null && eventId == null && eventGroupId == null)
            {
                throw new Exception("organizerId or eventId or eventGroupId must be set.");
            }

            if (organizerId != null && eventId != null && eventGroupId != null ||
                ((organizerId != null && eventId != null) ||
                (organizerId != null && eventGroupId != null) ||
                (eventId != null && eventGroupId != null))
                )
            {
                throw new Exception("You can only set the parameter \"organizerId\" or the \"eventId\" or the \"eventGroupId\".");
            }

            // Unlike GetTicketList, all three keys are always sent, and the two unset ones are
            // empty: eventId 4 gives "organizerId=&eventId=4&eventGroupId=".
            var requestUri = $"/Tickets/Count?organizerId={organizerId}&eventId={eventId}&eventGroupId={eventGroupId}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }

        public async Task UpdateBuyerAddress(int orderId, AddressApiModel addressApiModel)
        {
            var requestUri = $"/Order/{orderId}/Address";

            // The address is sent as UTF-8 JSON with Newtonsoft's default settings.
            var httpContent = new StringContent(JsonConvert.SerializeObject(addressApiModel), Encoding.UTF8, "application/json");

            // The response is not inspected, so a rejected update returns normally. Only transport
            // errors and timeouts throw.
            await _client.PutAsync(requestUri, httpContent);
        }

        public async Task UpdateTicketAddress(int ticketId, TicketAddressApiModel ticketAddressApiModel)
        {
            var requestUri = $"/Ticket/{ticketId}/Address";

            // Same fire-and-forget PUT as UpdateBuyerAddress, for a single ticket's address.
            var httpContent = new StringContent(JsonConvert.SerializeObject(ticketAddressApiModel), Encoding.UTF8, "application/json");

            await _client.PutAsync(requestUri, httpContent);
        }

        public async Task<IList<OrganizerDropdownInfoApiModel>> GetOrganizersWithRightsOfLoginUser(string filter, CancellationToken cancellationToken)
        {
            // The filter is appended as given; a null filter gives an empty "filter=".
            var requestUri = "/LoginUser/Organizers?filter=" + filter;

            // The token cancels only the request; the body read below does not receive it.
            var response = await _client.GetAsync(requestUri, cancellationToken);
            // Any status outside 2xx throws HttpRequestException.
            response.EnsureSuccessStatusCode();

            return JsonConvert.DeserializeObject<IList<OrganizerDropdownInfoApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<OrganizerProfileApiModel> GetOrganizerProfile(int organizerId)
        {
            // Loads one organizer profile; null for any status outside 2xx.
            string requestUri = $"/Organizer/{organizerId}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<OrganizerProfileApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task SaveLoginUserPCClientSettings(int loginUserId, PCClientSettingsApiModel pCClientSettingsApiModel)
        {
            var requestUri = $"/LoginUser/{loginUserId}/PCClientSettings";

            var httpContent = new StringContent(JsonConvert.SerializeObject(pCClientSettingsApiModel), Encoding.UTF8, "application/json");

            // A POST whose response is ignored, so failed saves go unnoticed by the caller.
            await _client.PostAsync(requestUri, httpContent);
        }

        public async Task<PCClientSettingsApiModel> GetLoginUserPCClientSettings(int loginUserId)
        {
            // Same path as the save, read with GET; null for any status outside 2xx.
            var requestUri = $"/LoginUser/{loginUserId}/PCClientSettings";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PCClientSettingsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<IList<PromotionViewApiModel>> GetPromotionsOfOrganizer(int organizerId, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            // The default numberToTake is int.MaxValue, which is sent as "2147483647" to ask for
            // all rows.
            var requestUri = $"/Organizer/{organizerId}/Promotions?numberToTake={numberToTake}&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<IList<PromotionViewApiModel>>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Gibt die Anzahl der Gutscheine für den oranizer zurück
        /// </summary>
        public async Task<int?> CountPromotionsOfOrganizer(int organizerId)
        {
            // The body is parsed as int?, so a JSON "null" gives null, just as a failed status
            // does.
            var requestUri = $"/Organizer/{organizerId}/Promotions/Count";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<int?>(await response.Content.ReadAsStringAsync());
        }

        public async Task<PromotionDetailViewApiModel> GetPromotion(int promotionId)
        {
            // Loads one promotion's details; null for any status outside 2xx.
            var requestUri = $"/Promotion/{promotionId}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PromotionDetailViewApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<PromotionCodesApiModel> GetPromotionCodesOfPromotion(int promotionId)
        {
            // Loads the codes of one promotion; null for any status outside 2xx.
            var requestUri = $"/Promotion/{promotionId}/PromotionCodes";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<PromotionCodesApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<IList<EventGroupApiModel>> GetEventGroups(int organizerId, int numberToTake = 100, int numberToSkip = 0)
        {
            // Paging defaults to 100 rows from the start; null for any status outside 2xx.
            var requestUri = $"/EventGroups?organizerId={organizerId}&numberToTake={numberToTake}&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<IList<EventGroupApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int?> CountEventGroups(int organizerId)
        {
            // Returns the count as int?, null for any status outside 2xx or for a JSON null body.
            var requestUri = $"/EventGroups/Count?organizerId={organizerId}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<int?>(await response.Content.ReadAsStringAsync());
        }

        public async Task<ScanLogsApiModel> GetScanLogs(int? organizerId = null, int? eventId = null, int? ticketTypeId = null, int numberToTake = 100, int numberToSkip = 0)
        {
            // All five keys are always sent, and each null id becomes an empty value.
            var requestUri = $"/ScanLogs?organizerId={organizerId}&eventId={eventId}" +
                $"&ticketTypeId={ticketTypeId}&numberToTake={numberToTake}&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ScanLogsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int?> CountScanLogs(int? organizerId = null, int? eventId = null, int? ticketTypeId = null)
        {
            // The body is parsed as a plain int, so the nullable return is null only for a failed
            // status.
            var requestUri = $"/ScanLogs/Count?organizerId={organizerId}&eventId={eventId}&ticketTypeId={ticketTypeId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            var count = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
            return count;
        }

        public async Task DeleteScanLogsOfTicket(int ticketId)
        {
            // Sent as a PUT with no body to the same path that GetScanLogsOfTicket reads with GET;
            // the response is not inspected.
            var requestUri = $"/Ticket/{ticketId}/ScanLogs";

            await _client.PutAsync(requestUri , null);
        }

        public async Task DeleteScanLog(int scanLogId)
        {
            // A PUT with no body whose response is not inspected.
            var requestUri = $"/ScanLog/{scanLogId}";

            await _client.PutAsync(requestUri, null);
        }

        /// <summary>
        /// Posts a scan request and returns the server's verdict, or null when the status is not
        /// 200.
        /// </summary>
        public async Task<ScanTicketResponseApiModel> CreateScanLog(ScanTicketRequestApiModel scanTicketRequestApiModel)
        {
            var requestUri = $"/ScanLog";

            var httpContent = new StringContent(JsonConvert.SerializeObject(scanTicketRequestApiModel), Encoding.UTF8, "application/json");

            var response = await _client.PostAsync(requestUri, httpContent);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ScanTicketResponseApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<bool> SetScanLogEntryStatus(int scanLogId, ScanEntryStatusEnum status)
        {
            // An enum in an interpolated string gives its member name, so the query holds the
            // name, not the number that ChangePaymentType sends.
            var requestUri = $"/ScanLog/{scanLogId}/EntryStatus?status={status}";

            var response = await _client.PutAsync(requestUri, null);

            // Only exactly 200 counts as success.
            return response.StatusCode == HttpStatusCode.OK;
        }

        public async Task<ScanLogsApiModel> GetScanLogsOfTicket(int ticketId)
        {
            // GET on the same path that DeleteScanLogsOfTicket uses with PUT; null for any status
            // outside 2xx.
            var requestUri = $"/Ticket/{ticketId}/ScanLogs";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ScanLogsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<ScanLogsApiModel> GetScanLogsOfEvent(int eventId, int page = 0, bool extendedPage = false)
        {
            // Same paging keys as GetEventTicketList; null for any status outside 2xx.
            var requestUri = $"/Event/{eventId}/ScanLogs?page={page}&extendedPage={extendedPage}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ScanLogsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<byte[]> ExportScanLogs(string languageCode,
            int? organizerId = null, 
            int? eventId= null, 
            int? ticketTypeId = null, 
            DateTime? fromDate = null, 
            DateTime? toDate = null, 
            int? statusId = null, 
            int? entryStatusId = null,
            string filter = null,
            bool? isDeleted = null)
        {
            // Convert the DateTime into a MySql compatible string format.
            string fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            string toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            var requestUri = $"/ScanLogs/Export?languageCode={languageCode}";

            // Only the narrowest scope is sent: ticketTypeId wins over eventId, which wins over
            // organizerId, and the others are dropped even when given.
            if (ticketTypeId != null)
            {
                requestUri += $"&ticketTypeId={ticketTypeId}";
            }
            else if (eventId != null)
            {
                requestUri += $"&eventId={ eventId}";
            }
            else if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDateStr;
            }

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text travels under the key "ticketKey".
                requestUri += "&ticketKey=" + filter;
            }

            if (isDeleted != null)
            {
                // isDeleted is sent as "True" or "False" only when it has a value.
                requestUri += $"&isDeleted={isDeleted}";
            }

            if (entryStatusId != null)
            {
                requestUri += $"&entryStatusId={entryStatusId}";
            }

            if (statusId != null)
            {
                requestUri += $"&statusId={statusId}";
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> ExportTicketScanningStatus(string languageCode, int? eventId = null, int? ticketTypeId = null, DateTime? fromDate = null, 
            DateTime? toDate = null, int? entryStatusId = null, string filter = null)
        {
            // Convert the DateTime into a MySql compatible string format.
            var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");

            // Without a ticket type or an event there is no path to call, so the method returns
            // null instead of throwing.
            if (ticketTypeId == null && eventId == null)
            {
                return null;
            }

            string requestUri = "";

            // ticketTypeId takes precedence, and only one of the two path forms is used.
            if (ticketTypeId != null)
            {
                requestUri += $"/TicketType/{ticketTypeId}/TicketStatusExport?languageCode={languageCode}";
            }
            else if (eventId != null)
            {
                requestUri += $"/Event/{eventId}/TicketStatusExport?languageCode={languageCode}";
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDateStr;
            }

            if (!string.IsNullOrEmpty(filter))
            {
                requestUri += "&filter=" + filter;
            }

            if (entryStatusId != null)
            {
                // entryStatusId is sent under the key "scanEntryStatusId".
                requestUri += $"&scanEntryStatusId={entryStatusId}";
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<ZonesApiModel> GetZonesByZoneMapId(int seatMapId)
        {
            // The argument goes into the SeatMap path segment; null for any status outside 2xx.
            var requestUri = $"/SeatMap/{seatMapId}/Zones";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ZonesApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<SeatsApiModel> GetSeatsOfZone(int zoneId, int? eventId = null)
        {
            var requestUri = $"/Zone/{zoneId}/Seats";

            if (eventId != null)
            {
                // With an eventId the seats are requested for that event, and without it the query
                // is left off.
                requestUri += $"?eventId={eventId}";
            }

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<SeatsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<IList<SeatOccupancyApiModel>> GetSeatOccupanciesOfEvent(int eventId)
        {
            var requestUri = $"/Event/{eventId}/SeatOccupancies";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            // Deserialized as List and returned through the IList interface.
            return JsonConvert.DeserializeObject<List<SeatOccupancyApiModel>>(await response.Content.ReadAsStringAsync());
        }


        public async Task<OccupancyApiModel> GetOccupancyById(int occupancyId)
        {
            // Loads one occupancy; null for any status outside 2xx.
            var requestUri = $"/Occupancy/{occupancyId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<OccupancyApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<CountryVatRatesApiModel> GetCountryVatRates()
        {
            // Loads the VAT rates per country; null for any status outside 2xx.
            var requestUri = $"/CountryVatRates";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<CountryVatRatesApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<CurrencyConversionsApiModel> GetCurrencyConversions()
        {
            // Loads the currency conversion table; null for any status outside 2xx.
            var requestUri = "/CurrencyConversions";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<CurrencyConversionsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<EventCalculationDefinitionsApiModel> GetEventCalculateDefinitions(int? organizerId = null, int? eventId = null, int numberToTake = 100, int numberToSkip = 0)
        {
            // All keys are always sent and null ids become empty values. The organizer key is
            // spelled "OrganizerId".
            var requestUri = $"/EventCalculationDefinitions?OrganizerId={organizerId}&eventId={eventId}&numberToTake={numberToTake}&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<EventCalculationDefinitionsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<int>> GetAllPosByEventId(int eventId)
        {
            // Returns the point-of-sale ids linked to the event; null for any status outside 2xx.
            var requestUri = $"/Event/{eventId}/PointsOfSale";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<int>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<TicketTypePosListApiModel> GetAllTicketTypePosByEventId(int eventId)
        {
            // Returns the ticket-type-to-point-of-sale mapping of one event; null for any status
            // outside 2xx.
            var requestUri = $"/Event/{eventId}/TicketTypes/PointsOfSale";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TicketTypePosListApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<IList<int>> GetAllPosByOrganizerId(int organizerId)
        {
            // Returns the point-of-sale ids of one organizer; null for any status outside 2xx.
            var requestUri = $"/Organizer/{organizerId}/PointsOfSale";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<IList<int>>(await response.Content.ReadAsStringAsync());
        }


        public async Task<ZoneEventsApiModel> GetZoneEventsOfEvent(int zoneId, int eventId)
        {
            // Both ids are path segments, zone first, then event.
            var requestUri = $"/Zone/{zoneId}/Event/{eventId}";

            var response = await _client.GetAsync(requestUri);

            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<ZoneEventsApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<byte[]> GetPointOfSaleBillingPdfById(int pointOfSaleBillingId)
        {
            // Downloads the billing PDF and throws on any status outside 2xx.
            var requestUri = $"/PointOfSaleBilling/{pointOfSaleBillingId}/Pdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetPointOfSaleBillingPosListPdfById(int pointOfSaleBillingId)
        {
            // Downloads the point-of-sale list PDF of one billing and throws on any status outside
            // 2xx.
            var requestUri = $"/PointOfSaleBilling/{pointOfSaleBillingId}/PosListPdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Exportiert alle POS Abrechnungen nach Excel
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="refNr"></param>
        /// <returns></returns>
        public async Task<byte[]> ExportPointOfSaleBilling(int? posId = null, DateTime? fromDate = null, DateTime? toDate = null, string refNr = null)
        {
            // Each parameter appends itself followed by "&", and the trailing one is trimmed
            // below.
            var requestUri = "/PointOfSaleBillings/Export?";

            // posId must be positive to be sent, so 0 and negative values mean "all".
            if (posId != null && posId > 0)
            {
                requestUri += $"posId={posId}&";
            }

            if (fromDate != null)
            {
                // fromDate is formatted as a date only, while toDate below also carries the time
                // of day.
                requestUri += $"fromDate={fromDate.Value:yyyy-MM-dd}&";

            }

            if (toDate != null)
            {
                requestUri += $"toDate={toDate.Value:yyyy-MM-dd HH:mm:ss}&";

            }

            if (!string.IsNullOrEmpty(refNr))
            {
                // refNr is appended last and without a trailing "&".
                requestUri += $"refNr={refNr}";
            }


            // Removes a single trailing "&". With only posId 4 the string "?posId=4&" becomes
            // "?posId=4". With no filters it stays "/PointOfSaleBillings/Export?", because it ends
            // in "?".
            if (requestUri[requestUri.Length - 1] == '&')
            {
                requestUri = requestUri.Remove(requestUri.Length - 1);
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> ExportBackPayments(DateTime? fromDate, DateTime? toDate, int? paymentMethod, int? paymentState, bool backPayment = false)
        {
            // Same trailing-"&" building and trimming as ExportPointOfSaleBilling.
            var requestUri = "/Payments/Export?";

            if (fromDate != null)
            {
                // The date uses DateTime's default ToString for the current culture, not the fixed
                // pattern the other exports use, so the text depends on the machine's settings.
                requestUri += $"fromDate={fromDate.Value}&";
            }

            if (toDate != null)
            {
                requestUri += $"toDate={toDate.Value}&";
            }

            if (paymentMethod != null)
            {
                requestUri += $"paymentMethod={paymentMethod}&";
            }

            if (paymentState != null)
            {
                requestUri += $"paymentState={paymentState}&";
            }

            if (backPayment)
            {
                // backPayment is sent only when true, and then as "backPayment=True".
                requestUri += $"backPayment={backPayment}&";
            }

            if (requestUri[requestUri.Length - 1] == '&')
            {
                requestUri = requestUri.Remove(requestUri.Length - 1);
            }


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }



        public async Task<List<DeliveryPaymentFeeApiModel>> GetDeliveryPaymentFees(int? organizerId = null, int? eventId = null,
            int? ticketMediaId = null, string currency = null, string countryCode = null, int numberToTake = 100, int numberToSkip = 0)
        {
            // All filter and paging keys are always sent, and nulls become empty values. Returns
            // null for any status outside 2xx.
            var requestUri = $"/DeliveryPaymentFees?organizerId={organizerId}&eventId={eventId}" +
                $"&ticketMediaId={ticketMediaId}&currency={currency}&countryCode={countryCode}&numberToTake={numberToTake}" +
                $"&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<DeliveryPaymentFeeApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int> CountDeliveryPaymentFees(int? organizerId = null, int? eventId = null,
            int? ticketMediaId = null, string currency = null, string countryCode = null)
        {

            // Same filters without paging; 0 for any status outside 2xx.
            var requestUri = $"/DeliveryPaymentFees/Count?organizerId={organizerId}&eventId={eventId}" +
                $"&ticketMediaId={ticketMediaId}&currency={currency}&countryCode={countryCode}";


            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The Address namespace is written out in full because it is not among the using
        /// directives.
        /// </summary>
        public async Task<Prirerix.Common.ApiModels.Address.AddressApiModel> GetAddress(int addressId)
        {
            var requestUri = $"/Address/{addressId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Prirerix.Common.ApiModels.Address.AddressApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<Prirerix.Common.ApiModels.Address.AddressApiModel> GetAddressOfPointOfSale(int pointOfSaleId)
        {
            // Reads the address of a point of sale; null for any status outside 2xx.
            var requestUri = $"/PointOfSale/{pointOfSaleId}/Address";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Prirerix.Common.ApiModels.Address.AddressApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<Prirerix.Common.ApiModels.Address.AddressApiModel> GetAddressOfOrder(int orderId)
        {
            // GET on the same path that UpdateBuyerAddress writes with PUT; null for any status
            // outside 2xx.
            var requestUri = $"/Order/{orderId}/Address";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<Prirerix.Common.ApiModels.Address.AddressApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<EventsThatAreInEventGroupApiModel> GetEventsThatAreInEventGroup(int eventGroupId, string languageCode, int numberToTake = 100, int numberToSkip = 0)
        {
            // The group id goes in the query, not the path. Paging defaults to 100 rows from the
            // start.
            var requestUri = $"/EventGroup/Events?eventGroupId={eventGroupId}&languageCode={languageCode}&" +
                $"numberToTake={numberToTake}&numberToSkip={numberToSkip}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<EventsThatAreInEventGroupApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<IList<int>> GetEventGroupsOfEvent(int eventId)
        {
            // Returns the ids of the groups that contain the event; null for any status outside
            // 2xx.
            var requestUri = $"/Event/{eventId}/EventGroups";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<IList<int>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int> ImportOrder(ImportOrderApiModel importOrderApiModel)
        {
            var requestUri = "/Order/Import";

            var httpContent = new StringContent(JsonConvert.SerializeObject(importOrderApiModel), Encoding.UTF8, "application/json");

            // Posts the order to import and returns the new id parsed from the body. Any status
            // outside 2xx gives 0.
            var response = await _client.PostAsync(requestUri, httpContent);

            if (response.IsSuccessStatusCode == false)
            {
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int> CountBadgeSettings(int organizerId)
        {
            // Returns 0 for any status other than 200.
            var requestUri = $"/BadgeSettings/Count?organizerId={organizerId}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<BadgeSettingsApiModel>> GetBadgeSettingsByOrganizerId(int organizerId, int numberToSkip = 0, int numberToTake = int.MaxValue)
        {
            // Skip comes before take in this query; take defaults to int.MaxValue to ask for all
            // rows.
            var requestUri = $"/Organizer/{organizerId}/BadgeSettings?numberToSkip={numberToSkip}&numberToTake={numberToTake}";

            var response = await _client.GetAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<BadgeSettingsApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<int> CreateBadgeSettings(int organizerId, BadgeDetailsApiModel badgeDetailsApiModel)
        {
            var requestUri = $"/Organizer/{organizerId}/BadgeSettings";

            var httpContent = new StringContent(JsonConvert.SerializeObject(badgeDetailsApiModel), Encoding.UTF8, "application/json");

            // Returns the created id, or 0 for any status outside 2xx.
            var response = await _client.PostAsync(requestUri, httpContent);

            if (response.IsSuccessStatusCode == false)
            {
                return 0;
            }

            return JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());
        }

        public async Task UpdateBadgeSettings(int id, BadgeDetailsApiModel badgeDetailsApiModel)
        {
            var requestUri = $"/BadgeSettings/{id}";

            var httpContent = new StringContent(JsonConvert.SerializeObject(badgeDetailsApiModel), Encoding.UTF8, "application/json");

            // A PUT whose response is ignored; only transport errors throw.
            await _client.PutAsync(requestUri, httpContent);
        }

        public async Task DeleteBadgeSettings(int id)
        {
            var requestUri = $"/BadgeSettings/{id}";
            // A DELETE whose response is ignored.
            await _client.DeleteAsync(requestUri);
        }

        public async Task<List<TimeSlotDefinitionApiModel>> GetTimeSlotDefinitionsOfEvent(int eventId)
        {
            // Returns the time slot definitions of one event; null for any status outside 2xx.
            var requestUri = $"/Event/{eventId}/TimeSlotDefinitions";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<TimeSlotDefinitionApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<TimeSlotDefinitionTicketTypeApiModel>> GetTimeSlotDefinitionTicketTypessOfEvent(int eventId)
        {
            // Returns the links between time slot definitions and ticket types of one event; null
            // for any status outside 2xx.
            var requestUri = $"/Event/{eventId}/TimeSlotDefinitionTicketTypes";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }


            return JsonConvert.DeserializeObject<List<TimeSlotDefinitionTicketTypeApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<TimeSlotScheduleApiModel> GetTimeSlotSchedule(int timeSlotScheduleId)
        {
            // Loads one time slot schedule; null for any status outside 2xx.
            var requestUri = $"/TimeSlotSchedule/{timeSlotScheduleId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TimeSlotScheduleApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<TimeSlotAvailabilityOverrideApiModel>> GetTimeSlotAvailabilityOverrides(int eventId)
        {
            // The event id is placed in the path segment after "TimeSlot".
            var requestUri = $"/TimeSlot/{eventId}/AvailabilityOverrides";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<TimeSlotAvailabilityOverrideApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<TimeSlotDefinitionApiModel> GetTimeSlotDefinition(int timeSlotDefinitionId)
        {
            // Loads one time slot definition; null for any status outside 2xx.
            var requestUri = $"/TimeSlotDefinition/{timeSlotDefinitionId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<TimeSlotDefinitionApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<byte[]> GetPointOfSaleBillingPosListExportById(int pointOfSaleBillingId)
        {
            // Downloads the list export of one billing and throws on any status outside 2xx.
            var requestUri = $"/PointOfSaleBilling/{pointOfSaleBillingId}/PosListExport";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<IList<TicketInsuranceExportApiModel>> GetTicketInsuranceExportFiles(DateTime fromDate)
        {
            var apiUri = $"/Insurances/ExportFiles";

            // DateTime.MinValue, the default of DateTime, means "no filter", and the query is then
            // left off.
            if (fromDate != DateTime.MinValue)
            {
                apiUri += "?fromDate=" + fromDate.ToString("yyyy-MM-dd");
            }

            var response = await _client.GetAsync(apiUri);

            // The status is not checked, so whatever body comes back, including an error body,
            // goes to the deserializer.
            var json = await response.Content.ReadAsStringAsync();         

            return JsonConvert.DeserializeObject<IList<TicketInsuranceExportApiModel>>(json);
        }

        public async Task<byte[]> GetTicketInsurancesNotExported(DateTime fromDate, DateTime toDate)
        {
            // Both dates are sent date-only, as "yyyy-MM-dd".
            var apiUri = $"/Insurances/NotExported?fromDate=" + fromDate.ToString("yyyy-MM-dd") + "&toDate=" + toDate.ToString("yyyy-MM-dd");            

            var response = await _client.GetAsync(apiUri);

            // The bytes of any response are returned, whatever its status.
            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<TicketInsuranceExportApiModel> GetTicketInsuranceExportInfo(int ticketInsuranceExportId)
        {
            var apiUri = $"/Insurance/ExportInfo?ticketInsuranceExportId={ticketInsuranceExportId}";

            var response = await _client.GetAsync(apiUri);

            // As in GetTicketInsuranceExportFiles, the body is deserialized whatever the status.
            var json = await response.Content.ReadAsStringAsync();

            return JsonConvert.DeserializeObject<TicketInsuranceExportApiModel>(json);
        }

        public async Task<string> ExportTicketInsurances(DateTime fromDate, DateTime toDate)
        {
            var apiUri = $"/Insurances/Export?fromDate=" + fromDate.ToString("yyyy-MM-dd") + "&toDate=" + toDate.ToString("yyyy-MM-dd");

            // The POST carries empty JSON content; the dates travel in the query.
            StringContent httpContent = new StringContent("", Encoding.UTF8, "application/json");

            var response = await _client.PostAsync(apiUri, httpContent);

            // Any status outside 2xx is reported with the same text, "No Tickets found"; success
            // gives "Exported".
            if (response.IsSuccessStatusCode)
                return "Exported";
            else
                return "No Tickets found";
        }

        public async Task<byte[]> DownloadTicketInsuranceFile(int ticketInsuranceExportId)
        {
            var apiUri = $"/Insurances/{ticketInsuranceExportId}/Download";

            // The status is not checked, so callers get the body bytes even on an error.
            var response = await _client.GetAsync(apiUri);

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task DeleteTicketInsuranceExport(int ticketInsuranceExportId)
        {
            var requestUri = $"/Insurance/{ticketInsuranceExportId}";

            // A DELETE on the singular "Insurance" path whose response is ignored.
            await _client.DeleteAsync(requestUri);
        }

        public async Task<byte[]> GetElectronicsPaymentRefundsOfEvent(int eventId, string languageCode)
        {
            // Downloads the refund list of one event and throws on any status outside 2xx.
            var requestUri = $"/Event/{eventId}/ElectronicPayment/Refunds?languageCode={languageCode}";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<LocationApiModel> GetLocation(int locationId)
        {
            // Loads one location; null for any status outside 2xx.
            var requestUri = $"/Location/{locationId}";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<LocationApiModel>(await response.Content.ReadAsStringAsync());
        }

        public async Task<LocationInfosApiModel> GetLocationInfos(int locationId)
        {
            // Loads the info texts of one location; null for any status outside 2xx.
            var requestUri = $"/Location/{locationId}/Infos";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<LocationInfosApiModel>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Exportiert die Location nach Excel
        /// </summary>
        /// <param name="languageCode"></param>
        /// <param name="filterText"></param>
        /// <param name="locationTypeId"></param>
        /// <param name="organizerId"></param>
        /// <param name="includeOnlyActiveLocations"></param>
        /// <param name="fromDate"></param>
        /// <returns></returns>
        public async Task<byte[]> ExportLocations(string languageCode, string filterText, int? locationTypeId = null, int? organizerId = null,
            bool includeOnlyActiveLocations = false, DateTime? fromDate = null)
        {
            // Convert the DateTime into a MySql compatible string format.
            var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");


            // languageCode and includeOnlyActiveLocations are always sent; the other filters only
            // when given.
            var requestUri = $"/Locations/Export?languageCode={languageCode}&includeOnlyActiveLocations={includeOnlyActiveLocations}";

            if (organizerId != null)
            {
                requestUri += $"&organizerId={organizerId}";
            }

            if (locationTypeId != null)
            {
                requestUri += $"&locationTypeId={locationTypeId}";
            }

            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDateStr;
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<byte[]> GetOrganizerEventCalculatePdf(int organizerEventCalculateId)
        {

            // Downloads one calculation PDF and throws on any status outside 2xx.
            var requestUri = $"/EventCalculate/{organizerEventCalculateId}/Pdf";

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }


        public async Task<IList<int>> GetAllowedEventsOfTicketType(int ticketTypeId)
        {
            // Returns the ids of the events the ticket type allows; null for any status outside
            // 2xx.
            var requestUri = $"/TicketType/{ticketTypeId}/AllowedEvents";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<IList<int>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<SeatMapShapeApiModel>> GetSeatMapShapes()
        {
            // Loads the catalogue of seat map shapes; null for any status outside 2xx.
            var requestUri = $"/SeatMapShapes";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<SeatMapShapeApiModel>>(await response.Content.ReadAsStringAsync());
        }

        public async Task<List<SeatMapShapeZoneApiModel>> GetSeatMapShapesOfZone(int zoneId)
        {
            // Loads the shapes placed in one zone; null for any status outside 2xx.
            var requestUri = $"/Zone/{zoneId}/SeatMapShapes";

            var response = await _client.GetAsync(requestUri);

            if (response.IsSuccessStatusCode == false)
            {
                return null;
            }

            return JsonConvert.DeserializeObject<List<SeatMapShapeZoneApiModel>>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Exportiert alle Kunden nach Excel
        /// </summary>
        /// <param name="languageCode"></param>
        /// <param name="organizerId">Erwartet OrganizerId oder EventId, wenn EventId übergeben wird, dann wird die OrganizerId ignoriert.</param>
        /// <param name="eventId">Erwartet OrganizerId oder EventId, wenn EventId übergeben wird, dann wird die OrganizerId ignoriert.</param>
        /// <param name="filterText"></param>
        /// <param name="filterTags"></param>
        /// <returns></returns>
        public async Task<byte[]> ExportCustomers(string languageCode, int? organizerId = null, int? eventId = null, string filterText = null, string[] filterTags = null)
        {
            string requestUri = "";
            // eventId takes precedence; when both are given, organizerId is not used.
            if (eventId != null)
            {
                requestUri = $"/Event/{eventId}/Customers/Export?languageCode={languageCode}";
            }
            else if(organizerId != null)
            {
                requestUri = $"/Organizer/{organizerId}/Customers/Export?languageCode={languageCode}";
            }
            else
            {
                // With neither id given, the method returns null without sending a request.
                return null;
            }


            if (!string.IsNullOrEmpty(filterText))
            {
                requestUri += "&filterText=" + filterText;
            }

            if (filterTags != null && filterTags.Any())
            {
                foreach (var tag in filterTags)
                {
                    // Each tag is escaped and sent as a repeated key: ["a b", "c"] adds
                    // "&filterTags=a%20b&filterTags=c".
                    requestUri += "&filterTags=" + System.Uri.EscapeDataString(tag);
                }
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// Trägt eine Kassenbewegung ein
        /// </summary>
        /// <param name="cashierTransactionApiModel"></param>
        /// <returns></returns>
        public async Task<int?> CreateCashierTransaction(CashierTransactionApiModel cashierTransactionApiModel)
        {
            var requestUri = $"/CashierTransaction";

            StringContent httpContent = new StringContent(JsonConvert.SerializeObject(cashierTransactionApiModel), Encoding.UTF8, "application/json");

            // Posts the transaction and returns the new id parsed from the body, or null when the
            // status is not 200.
            var response = await _client.PostAsync(requestUri, httpContent);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            var id = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());

            return id;
        }

        /// <summary>
        /// Update a Kassenbewegung
        /// </summary>
        /// <param name="cashierTransactionApiModel"></param>
        /// <returns></returns>
        public async Task<bool> UpdateCashierTransaction(int id, CashierTransactionApiModel cashierTransactionApiModel)
        {
            var requestUri = $"/CashierTransaction/{id}";

            StringContent httpContent = new StringContent(JsonConvert.SerializeObject(cashierTransactionApiModel), Encoding.UTF8, "application/json");

            // Returns true only for exactly 200.
            var response = await _client.PutAsync(requestUri, httpContent);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lösch eine Kassenbewegung
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<bool> DeleteCashierTransaction(int id)
        {
            var requestUri = $"/CashierTransaction/{id}";

            // Returns true only for exactly 200.
            var response = await _client.DeleteAsync(requestUri);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exportiert alle Kassenbewegungen nach Excel
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public async Task<byte[]> ExportCashierTransactions(int organizerId, string languageCode, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            // Convert the DateTime into a MySql compatible string format.
            var fromDateStr = fromDate?.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate?.ToString("yyyy-MM-dd HH:mm:ss");



            // The organizer is a path segment; stationId and the dates are added only when given.
            var requestUri = $"/Organizer/{organizerId}/CashierTransactions/Export?languageCode={languageCode}";

            if (!string.IsNullOrEmpty(stationId))
            {
                requestUri += "&stationId=" + stationId;
            }

            if (fromDate != null)
            {
                requestUri += "&fromDate=" + fromDateStr;
            }

            if (toDate != null)
            {
                requestUri += "&toDate=" + toDateStr;
            }

            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<bool> CreatePayTecPayment(PayTecPaymentApiModel payTecPaymentApiModel)
        {
            var requestUri = $"/PayTecPayment";

            StringContent httpContent = new StringContent(JsonConvert.SerializeObject(payTecPaymentApiModel), Encoding.UTF8, "application/json");

            // Posts the payment record and reports only whether the status was 2xx.
            var response = await _client.PostAsync(requestUri, httpContent);          

            return response.IsSuccessStatusCode;

        }
        public async Task<byte[]> GetTicketInsurancesFile(DateTime fromDate, DateTime toDate)
        {
            var fromDateStr = fromDate.ToString("yyyy-MM-dd HH:mm:ss");
            var toDateStr = toDate.ToString("yyyy-MM-dd HH:mm:ss");


            // Both dates keep their time of day here, unlike the date-only insurance calls above;
            // throws on any status outside 2xx.
            var requestUri = "/Tickets/Insurances/Export?fromDate=" + fromDateStr + "&toDate=" + toDateStr;


            var response = await _client.GetAsync(requestUri);
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsByteArrayAsync();
        }
    }
}
