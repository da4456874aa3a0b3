/*
 * View model for one badge text field: Id and FieldId come from a badge field record through
 * MapBadgeField, and TextValue holds the entered text.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.BadgePrinting
{
    public class BadgeTextFieldViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get
            {
                return this._id;
            }
            // Each setter raises PropertyChanged even when the value is unchanged, which also
            // marks the model as changed while a subscriber is attached.
            set
            {
                this._id = value;
                OnPropertyRaised("Id");
            }
        }
        private int _fieldId;
        public int FieldId
        {
            get
            {
                return this._fieldId;
            }
            set
            {
                this._fieldId = value;
                OnPropertyRaised("FieldId");
            }
        }
        private string _textValue;
        public string TextValue 
        {
            get
            {
                return this._textValue;
            }
            set
            {
                this._textValue = value;
                OnPropertyRaised("TextValue");
            }
        }
    }
}
