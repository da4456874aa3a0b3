/*
 * Backs the top bar with the event name and id plus internet connection and synchronizing status
 * texts and their colours. It implements INotifyPropertyChanged itself instead of deriving from
 * the base view model.
 */
#nullable enable
using System.ComponentModel;

namespace Prirerix.PCClient.ViewModels.TopBar
{
    public class TopBarViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// EventName and EventId are auto-properties, so changing them after binding raises no
        /// PropertyChanged event.
        /// </summary>
        public string? EventName { get; set; }

        public int EventId { get; set; }

        private string? _internetConnectionStatus;
        public string? InternetConnectionStatus
        {
            get { return _internetConnectionStatus; }
            set { _internetConnectionStatus = value; OnPropertyRaised("InternetConnectionStatus"); }
        }

        private string? _internetConnectionStatusColor;
        public string? InternetConnectionStatusColor
        {
            get { return _internetConnectionStatusColor; }
            set { _internetConnectionStatusColor = value; OnPropertyRaised("InternetConnectionStatusColor"); }
        }

        private string? _synchronizingStatus;
        public string? SynchronizingStatus
        {
            get { return _synchronizingStatus; }
            set { _synchronizingStatus = value; OnPropertyRaised("SynchronizingStatus"); }
        }

        private string? _synchronizingStatusColor;
        public string? SynchronizingStatusColor
        {
            get { return _synchronizingStatusColor; }
            set { _synchronizingStatusColor = value; OnPropertyRaised("SynchronizingStatusColor"); }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void OnPropertyRaised(string propertyName)
        {
            // With no subscribers PropertyChanged is null, and the null-conditional call does
            // nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
