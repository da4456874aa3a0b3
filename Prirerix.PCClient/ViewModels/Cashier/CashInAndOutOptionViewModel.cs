/*
 * View model for one cash in or cash out option, pairing a decimal amount with its display text;
 * both setters notify on every assignment.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Cashier
{
    public class CashInAndOutOptionViewModel : NotifyPropertyViewModel
    {        
        private decimal _value;
        private string _description;

        public decimal Value
        {
            get
            {
                return _value;
            }
            // No range check is made, so any decimal, including a negative one, is accepted.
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
