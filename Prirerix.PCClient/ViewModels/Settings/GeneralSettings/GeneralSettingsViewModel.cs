/*
 * Holds general settings state: the logged-in user name, the active organizer's id and name, the
 * active language id with a list of language choices, a station id string, and a boolean named for
 * orders still to be synced. Every setter stores the value and calls OnPropertyRaised with a
 * literal name, without comparing to the old value. LanguageViewModel turns one LanguageEnum
 * member into an Id and Description pair for that list.
 */
using System.Collections.ObjectModel;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Utilities.Enumerations.Extensions;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Settings.GeneralSettings
{
    /// <summary>
    /// The parameterless constructor leaves Languages null and the ids at 0, so the language list
    /// must be assigned before it is enumerated.
    /// </summary>
    public class GeneralSettingsViewModel : NotifyPropertyViewModel
    {
        private string _loggedInUser;
        private int _activeOrganizerId;
        private string _activeOrganizer;
        private int _activeLanguageId;
        private ObservableCollection<LanguageViewModel> _languages;
        private string _stationId;
        private bool _hasTobeSyncOrders;

        public GeneralSettingsViewModel()
        {
        }

        public string LoggedInUser
        {
            get => _loggedInUser;
            set
            {
                _loggedInUser = value;
                OnPropertyRaised("LoggedInUser");
            }
        }

        /// <summary>
        /// ActiveOrganizerId and ActiveOrganizer are separate fields; setting one does not update
        /// the other.
        /// </summary>
        public int ActiveOrganizerId
        {
            get => _activeOrganizerId;
            set
            {
                _activeOrganizerId = value;
                OnPropertyRaised("ActiveOrganizerId");
            }
        }

        public string ActiveOrganizer
        {
            get => _activeOrganizer;
            set
            {
                _activeOrganizer = value;
                OnPropertyRaised("ActiveOrganizer");
            }
        }

        public int ActiveLanguageId
        {
            get => _activeLanguageId;
            set
            {
                _activeLanguageId = value;
                OnPropertyRaised("ActiveLanguageId");
            }
        }

        public ObservableCollection<LanguageViewModel> Languages
        {
            get => _languages;
            set
            {
                _languages = value;
                OnPropertyRaised("Languages");
            }
        }

        public string StationId
        {
            get => _stationId;
            set
            {
                _stationId = value;
                OnPropertyRaised("StationId");
            }
        }

        public bool HasTobeSyncOrders
        {
            get => _hasTobeSyncOrders;
            set
            {
                _hasTobeSyncOrders = value;
                OnPropertyRaised("HasTobeSyncOrders");
            }
        }
    }

    /// <summary>
    /// The parameterless constructor leaves Id at 0 and Description null; the enum constructor
    /// fills both.
    /// </summary>
    public class LanguageViewModel : NotifyPropertyViewModel
    {
        private string _description;
        private int _id;

        public LanguageViewModel()
        {
        }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyRaised("Description");
            }
        }

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        /// <summary>
        /// Id is the enum member's underlying integer, so a member with value 2 yields Id 2.
        /// Description comes from the GetDescription extension called on that same member.
        /// </summary>
        public LanguageViewModel(LanguageEnum languageEnum)
        {
            Id = (int)languageEnum;
            Description = languageEnum.GetDescription();
        }
    }
}
