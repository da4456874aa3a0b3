/*
 * View model that holds the badge text fields as an observable collection. Assigning a new
 * collection raises a change notification, while adding or removing items is reported by the
 * collection itself.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.BadgePrinting
{
    public class BadgePrintingViewModel : NotifyPropertyViewModel
    {
        private ObservableCollection<BadgeTextFieldViewModel> _badgeTextFields;
        public ObservableCollection<BadgeTextFieldViewModel> BadgeTextFields 
        {
            get { return _badgeTextFields; }
            set
            {
                _badgeTextFields = value;
                OnPropertyRaised("BadgeTextFields");
            }
        }
    }
}
