/*
 * Screen state for the cashier view: a date range, the transaction list, the selected transaction,
 * the editor window flag and the cash in and out options, each notifying on assignment.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Cashier
{
    public class CashierViewModel : NotifyPropertyViewModel
    {
        private bool _showEditorWindow;
        private DateTime? _fromDate;
        private DateTime? _toDate;
        private IList<CashierTransactionViewModel> _cashierTransactions;
        private CashierTransactionViewModel _selectedCashierTransaction;
        private List<CashInAndOutOptionViewModel> _cashInAndOutOptions;

        public CashierViewModel() 
        {
            // This is set in the constructor, before any binding subscribes, so it raises nothing
            // and leaves IsModelChanged false.
            this.ShowEditorWindow = false;
        }
        
        public bool ShowEditorWindow 
        {
            get { return _showEditorWindow; }
            set
            {
                _showEditorWindow = value;
                OnPropertyRaised("ShowEditorWindow");
            }
        }
        /// <summary>
        /// FromDate and ToDate are nullable and are not checked against each other here.
        /// </summary>
        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                _fromDate = value;
                OnPropertyRaised("FromDate");
            }
        }
        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                _toDate = value;
                OnPropertyRaised("ToDate");
            }
        }
        /// <summary>
        /// This class only announces replacing the list. Whether adding or removing items reaches
        /// the view depends on the list type that is assigned.
        /// </summary>
        public IList<CashierTransactionViewModel> CashierTransactions
        {
            get { return _cashierTransactions; }
            set
            {
                _cashierTransactions = value;
                OnPropertyRaised("CashierTransactions");
            }
        }
        public CashierTransactionViewModel SelectedCashierTransaction 
        {
            get { return _selectedCashierTransaction; }
            set
            {
                _selectedCashierTransaction = value;
                OnPropertyRaised("SelectedCashierTransaction");
            }
        }
        /// <summary>
        /// This is a plain List, so the view sees new options only when a new list is assigned.
        /// </summary>
        public List<CashInAndOutOptionViewModel> CashInAndOutOptions 
        {
            get { return _cashInAndOutOptions; }
            set
            {
                _cashInAndOutOptions = value;
                OnPropertyRaised("CashInAndOutOptions");
            }
        } 
    }
}
