/*
 * Holds one card terminal's Id, active flag, name and pairing code. Each setter stores the value
 * and calls OnPropertyRaised with the property name, even when the value is unchanged. Nothing is
 * validated, so any Id, and a null or empty name or code, are kept as given.
 */
namespace Prirerix.PCClient.ViewModels.Settings.TicketSalesSettings
{
    public class CreditCardTerminalViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        private int _id;
        private bool _isActive;
        private string _name;
        private string _pairingCode;

        #endregion
        #region Constructors

        /// <summary>
        /// Assigns nothing, so Id starts at 0, IsActive is false and both strings are null.
        /// </summary>
        public CreditCardTerminalViewModel()
        {

        }

        #endregion
        #region Properties

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                OnPropertyRaised("IsActive");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        public string PairingCode
        {
            get { return _pairingCode; }
            set
            {
                _pairingCode = value;
                OnPropertyRaised("PairingCode");
            }
        }

        #endregion
    }
}
