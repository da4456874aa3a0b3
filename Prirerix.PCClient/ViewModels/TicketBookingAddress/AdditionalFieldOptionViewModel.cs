/*
 * Holds one selectable option of an additional field as a bindable pair of a Value and a
 * Description.
 */
using Prirerix.PCClient.ViewModels.Base;
using System.ComponentModel;

namespace Prirerix.PCClient.ViewModels.TicketBookingAddress
{
    public class AdditionalFieldOptionViewModel : NotifyPropertyViewModel
    {
        private string _value;
        private string _description;

        public AdditionalFieldOptionViewModel()
        {
        }

        /// <summary>
        /// Both strings start null; each setter stores the value and calls OnPropertyRaised with
        /// the property name.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                OnPropertyRaised("Value");
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                OnPropertyRaised("Description");
            }
        }
    }
}
