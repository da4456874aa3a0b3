/*
 * Holds a title and a field value for binding; each setter stores the value and then calls
 * OnPropertyRaised with the property's name, even when the value is unchanged.
 */
namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class AdditionalFieldValueViewModel : Base.NotifyPropertyViewModel
    {
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; OnPropertyRaised("Title"); }
        }

        private string _fieldValue;

        public string FieldValue
        {
            get { return _fieldValue; }
            set { _fieldValue = value; OnPropertyRaised("FieldValue"); }
        }

    }
}
