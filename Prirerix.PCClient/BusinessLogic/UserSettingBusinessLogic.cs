/*
 * Persists client preferences and state as string key/value rows through IUserSettingRepository.
 * This covers the selected organizer, events, ticket types and language; login data; station;
 * terminal pairing; printer settings; cash register values; and per-event sync times. Each setter
 * looks its key up, inserts a new UserSetting or updates the existing one, and calls Commit before
 * returning. Simple values go through SetUserSetting, which stores JSON with its quotes removed.
 * Object-valued settings and raw strings are written by their own methods so their text is kept as
 * given. Getters read the row by key and return a default such as 0, null, an empty string, an
 * empty collection or German when it is missing.
 */
using System.Text.Json;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Security;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class UserSettingBusinessLogic: IUserSettingBusinessLogic
    {
        /// <summary>
        /// These string values are the stored row keys, not the constant names. For example,
        /// PrinterSettingValues is saved as PrinterSettings, and the LastTime* keys end in Sync.
        /// Changing a value means rows saved under the old text are no longer found.
        /// </summary>
        private const string SelectedOrganizerId = "SelectedOrganizerId";
        private const string SelectedEventIds = "SelectedEventIds";
        private const string SelectedTicketTypeIds = "SelectedTicketTypeIds";
        private const string SelectedLanguageId = "SelectedLanguageId";
        private const string LoggedInUserName = "LoggedInUserName";
        private const string LoggedInUserPassword = "LoggedInUserPassword";
        private const string OrganizerIdOfLoginUser = "OrganizerIdOfLoginUser";
        public static string CurrentLocalOrderId = "CurrentLocalOrderId";
        public static string HasToBeSynchronizedOrders = "HasToBeSynchronizedOrders";
        /// <summary>
        /// Passphrase handed to AesGenerator both when encrypting the login password in
        /// SetLoggedInUserPassword and when decrypting it in GetLoggedInUserPassword.
        /// </summary>
        private static readonly string Password = "YOUR_SETTINGS_ENCRYPTION_PASSWORD";
        private const string LoggedInUserId = "LoggedInUserId";
        private const string CreditCardTerminals = "CreditCardTerminals";
        private const string TerminalPairingCode = "TerminalPairingCode";
        private const string TerminalPairingInfo = "TerminalPairingInfo";
        private const string StationId = "StationId";
        private const string PrinterSettingValues = "PrinterSettings";
        public static string SeatMapPositionForEvent = "SeatMapPositionForEvent";
        private const string DefaultCashIn = "DefaultCashIn";
        private const string NextCashRegisterBillNumber= "NextCashRegisterBillNumber";
        private const string LastTimeOrdersOfEventSynchronized = "LastTimeOrdersOfEventSync";
        private const string LastTimeTicketsOfEventSynchronized = "LastTimeTicketsOfEventSync";
        private const string LastTimeScanLogsOfEventSynchronized = "LastTimeScansOfEventSync";
        private const string PaytecPairingInfo = "PaytecPairingInfo";
        public static string HasToKeepLoggedIn = "HasToKeepLoggedIn";

        private readonly IUserSettingRepository _userSettingRepository;

        public UserSettingBusinessLogic(IUserSettingRepository userSettingRepository)
        {
            _userSettingRepository = userSettingRepository;
        }


        public int GetSelectedOrganizerId()
        {
            // int.TryParse yields 0 when the row is missing (null value) or its text is not a
            // number, so callers get 0 instead of an exception.
            return int.TryParse(_userSettingRepository.GetUserSettingByKey(SelectedOrganizerId)?.Value, out var selectedOrganizerId) ? selectedOrganizerId : 0;
        }

        public void SetSelectedOrganizerId(int organizerId)
        {
            SetUserSetting(SelectedOrganizerId, organizerId);
        }

        public int GetLoggedInUserId()
        {
            return int.TryParse(_userSettingRepository.GetUserSettingByKey(LoggedInUserId)?.Value, out var loggedInUserId)
                ? loggedInUserId
                : 0;
        }

        public void  SetLoggedInUserId(int  loggedInUserId)
        {
            SetUserSetting(LoggedInUserId, loggedInUserId);
        }

        public string? GetSeatMapPositionForEvent(int eventId)
        {
            // Per-event key: the prefix, an underscore and the event id. For event 42 the row key
            // is SeatMapPositionForEvent_42.
            return _userSettingRepository.GetUserSettingByKey(SeatMapPositionForEvent + "_" + eventId)?.Value;
        }

        public void SetSeatMapPositionForEvent(int eventId, string? seatmapPosition)
        {
            SetUserSetting(SeatMapPositionForEvent + "_" + eventId, seatmapPosition);
        }

        public string GetStationId()
        {
            return _userSettingRepository.GetUserSettingByKey(StationId)?.Value;
        }

        /// <summary>
        /// The default "01" passes through SetUserSetting, whose quote stripping stores the text
        /// 01. The leading zero survives because the value is a string, and GetStationId returns
        /// that text, or null when no row exists.
        /// </summary>
        public void SetStationId(string stationId = "01")
        {
            SetUserSetting(StationId, stationId);
        }

        public bool? GetHasToBeSynchronizedOrders()
        {
            var hasToBeSynchronizedOrders = _userSettingRepository.GetUserSettingByKey(HasToBeSynchronizedOrders)?.Value;


            if (String.IsNullOrEmpty(hasToBeSynchronizedOrders))
            {
                return null;
            }

            // SetHasToBeSynchronizedOrders stores bare true or false, which Deserialize<bool>
            // reads back. A missing or empty row gives null, so "never set" stays distinct from
            // false.
            return JsonSerializer.Deserialize<bool>(hasToBeSynchronizedOrders);
        }

        public void SetHasToBeSynchronizedOrders(bool hasTobeSyncOrders)
        {
            SetUserSetting(HasToBeSynchronizedOrders, hasTobeSyncOrders);
        }

        public HashSet<int> GetSelectedEventIds()
        {
            var selectedEventIdsString = _userSettingRepository.GetUserSettingByKey(SelectedEventIds)?.Value;
            if (selectedEventIdsString == null)
            {
                return new HashSet<int>();
            }
            // The set is stored as a JSON array such as [3,5], which has no quotes to strip. Only
            // a missing row produces the empty set.
            return JsonSerializer.Deserialize<HashSet<int>>(selectedEventIdsString);
        }

        public void SetSelectedEventIds(HashSet<int> selectedEventIds)
        {
            SetUserSetting(SelectedEventIds, selectedEventIds);
        }

        public string? GetLoggedInUserName()
        {
            return _userSettingRepository.GetUserSettingByKey(LoggedInUserName)?.Value;
        }

        public void SetLoggedInUserName(string userName)
        {
            // SetUserSetting first stores the quote-stripped JSON form. The row is then read back
            // and overwritten with userName exactly as given, and committed a second time, so the
            // final stored value is the unmodified name.
            SetUserSetting(LoggedInUserName, userName);
            var loggedInUserName = _userSettingRepository.GetUserSettingByKey(LoggedInUserName);

            if (loggedInUserName == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = LoggedInUserName,
                    Value = userName
                });
            }
            else
            {
                loggedInUserName.Value = userName;
                _userSettingRepository.Update(loggedInUserName);
            }

            _userSettingRepository.Commit();
        }

        public string? GetLoggedInUserPassword()
        {
            var encryptedPassword = _userSettingRepository.GetUserSettingByKey(LoggedInUserPassword)?.Value;

            if(String.IsNullOrEmpty(encryptedPassword))
            {
                return "";
            }     
            // The stored text is the ciphertext written by SetLoggedInUserPassword. A missing or
            // empty row returns "" without calling Decrypt.
            return AesGenerator.Decrypt(encryptedPassword, Password);
        }

        public void SetLoggedInUserPassword(string? password)
        {
            // A null or empty password is saved as "" rather than encrypted, and
            // GetLoggedInUserPassword maps "" back to "". The row is written directly, not through
            // SetUserSetting, so the ciphertext text is stored unchanged.
            var passwordToSave = string.IsNullOrEmpty(password) ? "" : AesGenerator.Encrypt(password, Password);
            var loggedInUserPassword = _userSettingRepository.GetUserSettingByKey(LoggedInUserPassword);

            if (loggedInUserPassword == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = LoggedInUserPassword,
                    Value = passwordToSave
                });
            }
            else
            {
                loggedInUserPassword.Value = passwordToSave;
                _userSettingRepository.Update(loggedInUserPassword);
            }

            _userSettingRepository.Commit();
        }

        public int GetOrganizerIdOfLoginUser()
        {
            return int.TryParse(_userSettingRepository.GetUserSettingByKey(OrganizerIdOfLoginUser)?.Value, out var organizerId) ? organizerId : 0;
        }

        public void SetOrganizerIdOfLoginUser(int organizerId)
        {
            SetUserSetting(OrganizerIdOfLoginUser, organizerId);
        }

        public int GetCurrentLocalOrderId()
        {
            return int.TryParse(_userSettingRepository.GetUserSettingByKey(CurrentLocalOrderId)?.Value, out var currentLocalOrderId) ? currentLocalOrderId : 0;
        }

        public void SetCurrentLocalOrderId(int localOrderId)
        {
            SetUserSetting(CurrentLocalOrderId, localOrderId);
        }

        public HashSet<int> GetSelectedTicketTypeIds()
        {
            var selectedTicketTypeIdsString = _userSettingRepository.GetUserSettingByKey(SelectedTicketTypeIds)?.Value;
            if (selectedTicketTypeIdsString == null)
            {
                return new HashSet<int>();
            }

            return JsonSerializer.Deserialize<HashSet<int>>(selectedTicketTypeIdsString);
        }

        public void SetSelectedTicketTypeIds(HashSet<int> selectedTicketTypeIds)
        {
            SetUserSetting(SelectedTicketTypeIds, selectedTicketTypeIds);
        }

        public void SetSelectedLanguageId(int selectedLanguageId)
        {
            SetUserSetting(SelectedLanguageId, selectedLanguageId);
        }

        public int GetSelectedLanguageId()
        {
            var selectedLanguageIdString = _userSettingRepository.GetUserSettingByKey(SelectedLanguageId)?.Value;
            if (String.IsNullOrEmpty(selectedLanguageIdString))
            {
                // Defaults to German when nothing is stored.
                return (int)LanguageEnum.German;
            }

           // SetSelectedLanguageId stores the id as a bare number, for example the text 2, which
           // is parsed here as a JSON int.
           return JsonSerializer.Deserialize<int>(selectedLanguageIdString);
        }

        public IList<CreditCardTerminal> GetCreditCardTerminals()
        {
            var creditCardTerminalString = _userSettingRepository.GetUserSettingByKey(CreditCardTerminals)?.Value;
            if (creditCardTerminalString == null)
            {
                return new List<CreditCardTerminal>();
            }

            // Reads the JSON array written by SetCreditCardTerminals. Only a missing row yields
            // the empty list.
            return JsonSerializer.Deserialize<List<CreditCardTerminal>>(creditCardTerminalString);
        }

        public void SetCreditCardTerminals(IList<CreditCardTerminal> creditCardTerminals)
        {
            var creditCardTerminalSetting = _userSettingRepository.GetUserSettingByKey(CreditCardTerminals);
            // Serialized here rather than through SetUserSetting because stripping quotes would
            // remove the property names and string values from the object JSON. That would leave
            // text GetCreditCardTerminals could not deserialize.
            var creditCardTerminalJsonString = JsonSerializer.Serialize(creditCardTerminals);
            if (creditCardTerminalSetting == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = CreditCardTerminals,
                    Value = creditCardTerminalJsonString
                });
            }
            else
            {
                creditCardTerminalSetting.Value = creditCardTerminalJsonString;
                _userSettingRepository.Update(creditCardTerminalSetting);
            }

            _userSettingRepository.Commit();
        }

        public string? GetTerminalPairingCode()
        {
            return  _userSettingRepository.GetUserSettingByKey(TerminalPairingCode)?.Value;
        }

        public void SetTerminalPairingCode(string terminalPairingCode)
        {
            SetUserSetting(TerminalPairingCode, terminalPairingCode);
        }

        public void DeleteTerminalPairingCode()
        {
            // Removes the row so later GetTerminalPairingCode calls return null, followed by
            // Commit like every write in this class.
            _userSettingRepository.DeleteUserSettingByKey(TerminalPairingCode);
            _userSettingRepository.Commit();
        }

        public string GetTerminalPairingInfo()
        {
            // A missing row yields an empty string, not null.
            return _userSettingRepository.GetUserSettingByKey(TerminalPairingInfo)?.Value ?? "";
        }

        public void SetTerminalPairingInfo(string pairingInfo)
        {
            // Written directly so the pairing info is stored exactly as given, quotes included.
            // SetUserSetting would serialize the text and strip its quotes.
            var userSetting = _userSettingRepository.GetUserSettingByKey(TerminalPairingInfo);

            if (userSetting == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = TerminalPairingInfo,
                    Value = pairingInfo
                });
            }
            else
            {
                userSetting.Value = pairingInfo;
                _userSettingRepository.Update(userSetting);
            }

            _userSettingRepository.Commit();
        }

        public PrinterSettings? GetPrinterSettings()
        {
            string? printerSettingsJson = _userSettingRepository.GetUserSettingByKey(PrinterSettingValues)?.Value;

            if (printerSettingsJson == null)
            {
                return null;
            }

            // Reads back the full JSON object saved by SetPrinterSettings. A missing row gives
            // null.
            return JsonSerializer.Deserialize<PrinterSettings>(printerSettingsJson);
        }

        public void SetPrinterSettings(PrinterSettings printerSettings)
        {
            // Written directly with JsonSerializer.Serialize, keeping the quotes that the object
            // JSON needs to be deserialized in GetPrinterSettings.
            var printerSettingsSetting = _userSettingRepository.GetUserSettingByKey(PrinterSettingValues);

            if (printerSettingsSetting == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = PrinterSettingValues,
                    Value = JsonSerializer.Serialize(printerSettings)
                });
            }
            else
            {
                printerSettingsSetting.Value = JsonSerializer.Serialize(printerSettings);
                _userSettingRepository.Update(printerSettingsSetting);
            }

            _userSettingRepository.Commit();
        }

        public void DeleteTerminalPairingInfo()
        {
            // Removes the pairing info row, after which GetTerminalPairingInfo returns "".
            _userSettingRepository.DeleteUserSettingByKey(TerminalPairingInfo);
            _userSettingRepository.Commit();
        }

        /// <summary>
        /// Shared writer for simple values. It serializes value to JSON and removes every double
        /// quote, so strings, numbers, bools and DateTimes are stored as bare text: the string "01"
        /// becomes 01, true stays true, and a HashSet {3,5} becomes [3,5]. Quotes inside a string
        /// value are removed too, which is why object settings use their own writers. The row is
        /// inserted or updated by key, then committed.
        /// </summary>
        private void SetUserSetting(string key, object value)
        {
            var userSetting = _userSettingRepository.GetUserSettingByKey(key);
            var stringValue = JsonSerializer.Serialize(value).Replace("\"","");
            if (userSetting == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = key,
                    Value = stringValue
                });
            }
            else
            {
                userSetting.Value = stringValue; 
                _userSettingRepository.Update(userSetting);
            }

            _userSettingRepository.Commit();
        }

        public void SetDefaultCashBalance(decimal defaultCashIn)
        {
          // Writes under the DefaultCashIn key that GetDefaultCashIn reads. A decimal such as
          // 12.50 is stored as 12.50, with its scale kept by the serializer.
          SetUserSetting(DefaultCashIn, defaultCashIn);
        }

        public decimal? GetDefaultCashIn()
        {
            var cashInString = _userSettingRepository.GetUserSettingByKey(DefaultCashIn)?.Value; 
            if(String.IsNullOrEmpty(cashInString))
            {
                return null;
            }
            // The bare decimal text written by SetUserSetting parses as a JSON number. A missing
            // or empty row gives null, so "not configured" differs from 0.
            return JsonSerializer.Deserialize<decimal>(cashInString);
        }

        public void SetNextCashRegisterBillNumber(int nextCashRegisterBillNumber)
        {
            SetUserSetting(NextCashRegisterBillNumber, nextCashRegisterBillNumber);
        }

        public int GetNextCashRegisterBillNumber() 
        {
            var nextCashRegisterBillNumber = _userSettingRepository.GetUserSettingByKey(NextCashRegisterBillNumber)?.Value;
            if (String.IsNullOrEmpty(nextCashRegisterBillNumber))
            {
                // 0 is returned when no bill number has been stored yet.
                return 0;
            }
            return JsonSerializer.Deserialize<int>(nextCashRegisterBillNumber);
        }

        public DateTime? GetLastTimeOrdersOfEventSynchronized(int eventId)
        {
            var lastSyncDateTimeString = _userSettingRepository.GetUserSettingByKey(LastTimeOrdersOfEventSynchronized
                + "_" + eventId)?.Value;

           // The setter stores the DateTime as its JSON ISO 8601 text with the quotes stripped,
           // which DateTime.TryParse accepts. A missing row or unparsable text yields null.
           return DateTime.TryParse(lastSyncDateTimeString, out var result) ? result : null;
        }

        public void SetLastTimeOrdersOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime)
        {
            SetUserSetting(LastTimeOrdersOfEventSynchronized + "_" + eventId, lastSynchronizedDateTime);
        }

        public DateTime? GetLastTimeTicketsOfEventSynchronized(int eventId)
        {
            var lastSyncDateTimeString = _userSettingRepository.GetUserSettingByKey(LastTimeTicketsOfEventSynchronized
                + "_" + eventId)?.Value;

            // Same storage and parsing as the orders timestamp, but under the per-event tickets
            // key.
            return DateTime.TryParse(lastSyncDateTimeString, out var result) ? result : null;
        }

        public void SetLastTimeTicketsOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime)
        {
            SetUserSetting(LastTimeTicketsOfEventSynchronized + "_" + eventId, lastSynchronizedDateTime);
        }

        public DateTime? GetLastTimeScanLogsOfEventSynchronized(int eventId)
        {
            var lastSyncDateTimeString = _userSettingRepository.GetUserSettingByKey(LastTimeScanLogsOfEventSynchronized
                + "_" + eventId)?.Value;

            // Same storage and parsing as the orders timestamp, but under the per-event scan-log
            // key.
            return DateTime.TryParse(lastSyncDateTimeString, out var result) ? result : null;
        }

        public void SetLastTimeScanLogsOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime)
        {
            SetUserSetting(LastTimeScanLogsOfEventSynchronized + "_" + eventId, lastSynchronizedDateTime);
        }

        public bool? GetHasToKeepLoggedIn()
        {
            var hasToKeepLoggedIn = _userSettingRepository.GetUserSettingByKey(HasToKeepLoggedIn)?.Value;

            if (String.IsNullOrEmpty(hasToKeepLoggedIn))
            {
                return null;
            }

            // The value is stored by SetHasToKeepLoggedIn as bare true or false. A missing or
            // empty row gives null.
            return JsonSerializer.Deserialize<bool>(hasToKeepLoggedIn);
        }

        public void SetHasToKeepLoggedIn(bool hasToKeepLoggedIn)
        {   
            SetUserSetting(HasToKeepLoggedIn, hasToKeepLoggedIn);
        }

        public string GetPaytecPairingInfo()
        {
            // A missing row yields an empty string, not null.
            return _userSettingRepository.GetUserSettingByKey(PaytecPairingInfo)?.Value ?? "";
        }

        public void SetPaytecPairingInfo(string pairingInfo)
        {
            // Written directly so the pairing info text is kept exactly as given, without the
            // quote stripping of SetUserSetting.
            var userSetting = _userSettingRepository.GetUserSettingByKey(PaytecPairingInfo);

            if (userSetting == null)
            {
                _userSettingRepository.Insert(new UserSetting()
                {
                    Key = PaytecPairingInfo,
                    Value = pairingInfo
                });
            }
            else
            {
                userSetting.Value = pairingInfo;
                _userSettingRepository.Update(userSetting);
            }

            _userSettingRepository.Commit();
        }

        public void DeletePaytecPairingInfo()
        {
            // Removes the row so GetPaytecPairingInfo returns "" afterwards.
            _userSettingRepository.DeleteUserSettingByKey(PaytecPairingInfo);
            _userSettingRepository.Commit();
        }
    }
}
