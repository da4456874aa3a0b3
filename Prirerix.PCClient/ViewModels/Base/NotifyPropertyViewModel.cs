/*
 * Base class for the view models: every property setter calls OnPropertyRaised, which notifies
 * bindings and flags IsModelChanged.
 */
using System.ComponentModel;

namespace Prirerix.PCClient.ViewModels.Base
{
    public class NotifyPropertyViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public bool IsModelChanged { get; set; }

        protected void OnPropertyRaised(string propertyName)
        {
            // With no subscriber the method returns before setting IsModelChanged, so changes made
            // before any binding attaches, such as in constructors, leave the flag false.
            if (PropertyChanged == null)
                return;            

            this.IsModelChanged = true;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));            
        }
    }
}
