/*
 * Bindable state of one cashier transaction, filled from a CashierTransaction and written back to
 * it by the mapping extensions. Dates are kept both as values and as preformatted display text.
 * Every setter raises PropertyChanged without comparing values. As a result, each mapping pass
 * notifies every bound field and marks IsModelChanged while a subscriber is attached.
 */
using System;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Cashier
{
    public class CashierTransactionViewModel : NotifyPropertyViewModel
    {
        private int _id;
        /// <summary>
        /// CashierTransactionId is nullable and copied both ways as is, so null survives a round
        /// trip.
        /// </summary>
        private int? _cashierTransactionId;
        private int _status;
        private string _statusText;
        private decimal _cashIn;
        private decimal _cashOut;
        /// <summary>
        /// CashBalance and TotalVouchersAmount are nullable here and on the entity, so an absent
        /// value stays null through both mappings.
        /// </summary>
        private decimal? _cashBalance;
        private decimal? _totalVouchersAmount;
        private DateTime? _startDate;        
        private DateTime? _endDate;
        /// <summary>
        /// Display copies of the dates in "dd.MM.yyyy HH:mm" form, set by MapCashierTransaction;
        /// changing StartDate or EndDate later does not update them.
        /// </summary>
        private string _startDateText;
        private string _endDateText;
        private string _name;
        private string _stationId;
        /// <summary>
        /// StatusText and EditButtonText are not set by either mapping method and are not written
        /// back.
        /// </summary>
        private string _editButtonText;
        private int _organizerId;
        private int _sequenceNumber;

        public CashierTransactionViewModel()
        {           
            // A new instance starts with CashIn at -1 rather than 0.
            // MapCashierTransactionViewModel copies CashIn unchanged, while only CashOut treats
            // negative values as absent.
            this.CashIn = -1;            
        }

        /// <summary>
        /// Id is filled from the entity but never written back by MapCashierTransactionViewModel.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }
        public int? CashierTransactionId
        {
            get
            {
                return _cashierTransactionId;
            }
            set
            {
                _cashierTransactionId = value;
                OnPropertyRaised("CashierTransactionId");
            }
        }
        public int Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                OnPropertyRaised("Status");
            }
        }
        public string StatusText
        {
            get
            {
                return _statusText;
            }
            set
            {
                _statusText = value;
                OnPropertyRaised("StatusText");
            }
        }
        public decimal CashIn
        {
            get
            {
                return _cashIn;
            }
            set
            {
                _cashIn = value;
                OnPropertyRaised("CashIn");
            }
        }
        /// <summary>
        /// CashOut uses -1 for no amount. MapCashierTransaction turns a null entity value into -1,
        /// and the reverse mapping turns any negative value back into null, so -5 is saved as null.
        /// </summary>
        public decimal CashOut
        {
            get
            {
                return _cashOut;
            }
            set
            {
                _cashOut = value;
                OnPropertyRaised("CashOut");
            }
        }
        public decimal? CashBalance
        {
            get
            {
                return _cashBalance;
            }
            set
            {
                _cashBalance = value;
                OnPropertyRaised("CashBalance");
            }
        }
        public decimal? TotalVouchersAmount
        {
            get
            {
                return _totalVouchersAmount;
            }
            set
            {
                _totalVouchersAmount = value;
                OnPropertyRaised("TotalVouchersAmount");
            }
        }
        /// <summary>
        /// A null StartDate leaves the entity's start date unchanged when mapped back, because the
        /// entity's own StartDate is not nullable.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                OnPropertyRaised("StartDate");
            }
        }
        /// <summary>
        /// A null EndDate is copied back as null and gives a null EndDateText.
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                OnPropertyRaised("EndDate");
            }
        }
        public string StartDateText
        {
            get
            {
                return _startDateText;
            }
            set
            {
                _startDateText = value;
                OnPropertyRaised("StartDateText");
            }
        }
        public string EndDateText
        {
            get
            {
                return _endDateText;
            }
            set
            {
                _endDateText = value;
                OnPropertyRaised("EndDateText");
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }
        public string StationId
        {
            get
            {
                return _stationId;
            }
            set
            {
                _stationId = value;
                OnPropertyRaised("StationId");
            }
        }
        public string EditButtonText
        {
            get { return _editButtonText; }
            set
            {
                _editButtonText = value;
                OnPropertyRaised("EditButtonText");
            }
        } 
        public int OrganizerId
        {
            get { return _organizerId; }
            set
            {
                _organizerId = value;
                OnPropertyRaised("OrganizerId");
            }
        }
        /// <summary>
        /// OrganizerId and SequenceNumber are copied both ways unchanged.
        /// </summary>
        public int SequenceNumber
        {
            get { return _sequenceNumber; }
            
            set
            {
                _sequenceNumber = value;
                OnPropertyRaised("SequenceNumber");
            }
        }
    }
}
