/*
 * Holds a date range and the events split into active and inactive observable collections.
 */
using System;
using System.Collections.ObjectModel;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.EventSelection
{  
    public class EventSelectionViewModel : NotifyPropertyViewModel
    {
        private DateTime? _fromDate;
        private DateTime? _toDate;
        private ObservableCollection<EventViewModel> _inactiveEvents;
        private ObservableCollection<EventViewModel> _activeEvents;

        public EventSelectionViewModel()
        {
            // Both collections are created here, so neither is null after construction. No handler
            // is attached yet, so these assignments leave IsModelChanged false.
            this.InactiveEvents = new ObservableCollection<EventViewModel>();
            this.ActiveEvents = new ObservableCollection<EventViewModel>();            
        }

        public DateTime? FromDate
        {
            get { return _fromDate; }
            // The range bounds are nullable, and no order check between FromDate and ToDate is
            // made.
            set
            {
                this._fromDate = value;
                OnPropertyRaised("FromDate");
            }
        }

        public DateTime? ToDate
        {
            get
            {
                return this._toDate;
            }
            set
            {
                this._toDate = value;
                OnPropertyRaised("ToDate");
            }
        }

        public ObservableCollection<EventViewModel> InactiveEvents
        {
            get
            {
                return this._inactiveEvents;
            }
            set
            {
                // Replacing a collection notifies through this class, while item changes are
                // reported by the ObservableCollection itself.
                this._inactiveEvents = value;
                OnPropertyRaised("InactiveEvents");
            }
        }

        public ObservableCollection<EventViewModel> ActiveEvents
        {
            get
            {
                return this._activeEvents;
            }
            set
            {
                this._activeEvents = value;
                OnPropertyRaised("ActiveEvents");
            }
        }
    }
}
