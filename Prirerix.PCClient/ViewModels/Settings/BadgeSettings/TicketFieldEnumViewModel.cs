/*
 * Bindable id and description pair; each setter stores the value before raising a change
 * notification naming that property, so listeners read the new value.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Settings.BadgeSettings
{
    public class TicketFieldEnumViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        private string _description;

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyRaised("Description");
            }
        }
    }
}
