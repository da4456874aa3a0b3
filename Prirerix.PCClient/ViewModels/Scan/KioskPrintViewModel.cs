/*
 * Holds search text and a warning message for a kiosk print view, raising a change notification
 * with the property name after each assignment so bound controls refresh.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Scan
{
    public class KioskPrintViewModel : NotifyPropertyViewModel
    {
        private string _searchText;

        /// <summary>
        /// Error message to show
        /// </summary>
        private string _warningMessage;
                
        public KioskPrintViewModel()
        {

        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                // Raised on every set, even when the value is unchanged.
                OnPropertyRaised("SearchText");
            }
        }
        public string WarningMessage
        {
            get { return _warningMessage; }
            set
            {
                _warningMessage = value;
                OnPropertyRaised("WarningMessage");
            }
        }
    }
}
