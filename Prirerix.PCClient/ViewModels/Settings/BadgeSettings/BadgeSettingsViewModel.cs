/*
 * Editable model for a badge layout: page width and height, a name, a double-sided flag, a
 * collection of positioned fields, the field currently being edited, and option lists for fonts
 * and field kinds. Each BadgeFieldViewModel stores its position and size as doubles and its
 * alignment and transformation as ints. It also holds font settings, optional static text and an
 * optional image. BadgeSettingsViewModel creates only Fields and AvailableFields in its
 * constructor; FontWeights, FontSizes and FontFamilies stay null until assigned. Because the lists
 * are ObservableCollections, adding or removing items raises collection events, while assigning a
 * new collection calls OnPropertyRaised.
 */
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Settings.BadgeSettings
{
    /// <summary>
    /// Id and text pair for one selectable field kind, as held in AvailableFields.
    /// </summary>
    public class BadgeFieldEnumViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get => _id;
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private string _description;
        public string Description
        {
            get => _description;
            set { _description = value; OnPropertyRaised("Description"); }
        }
    }

    /// <summary>
    /// One placed element on the badge. Setters raise per property with no range checks, so zero or
    /// negative sizes and coordinates are stored as given.
    /// </summary>
    public class BadgeFieldViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get => _id;
            set { _id = value; OnPropertyRaised("Id"); }
        }

        /// <summary>
        /// Kept apart from Id. The two ints are set independently, and nothing here links FieldId
        /// to an AvailableFields entry.
        /// </summary>
        private int _fieldId;
        public int FieldId
        {
            get => _fieldId;
            set { _fieldId = value; OnPropertyRaised("FieldId"); }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyRaised("Name"); }
        }

        private string _staticText;
        public string StaticText
        {
            get => _staticText;
            set { _staticText = value; OnPropertyRaised("StaticText"); }
        }

        /// <summary>
        /// Coordinates and size are plain doubles; this class fixes no unit or origin for them.
        /// </summary>
        private double _xCoordinate;
        public double XCoordinate
        {
            get => _xCoordinate;
            set { _xCoordinate = value; OnPropertyRaised("XCoordinate"); }
        }

        private double _yCoordinate;
        public double YCoordinate
        {
            get => _yCoordinate;
            set { _yCoordinate = value; OnPropertyRaised("YCoordinate"); }
        }

        private double _height;
        public double Height
        {
            get => _height;
            set { _height = value; OnPropertyRaised("Height"); }
        }

        private double _width;
        public double Width
        {
            get => _width;
            set { _width = value; OnPropertyRaised("Width"); }
        }

        private string _fontFamily;
        public string FontFamily
        {
            get => _fontFamily;
            set { _fontFamily = value; OnPropertyRaised("FontFamily"); }
        }

        private double _fontSize;
        public double FontSize
        {
            get => _fontSize;
            set { _fontSize = value; OnPropertyRaised("FontSize"); }
        }

        /// <summary>
        /// Stored as a string rather than a WPF FontWeight value, unlike FontSize, which is a
        /// double.
        /// </summary>
        private string _fontWeight;
        public string FontWeight
        {
            get => _fontWeight;
            set { _fontWeight = value; OnPropertyRaised("FontWeight"); }
        }

        /// <summary>
        /// TextAlignment and TextTransformation are both raw ints, with no enum type or range check
        /// in this class.
        /// </summary>
        private int _textAlignment;
        public int TextAlignment
        {
            get => _textAlignment;
            set { _textAlignment = value; OnPropertyRaised("TextAlignment"); }
        }

        private int _textTransformation;
        public int TextTransformation
        {
            get => _textTransformation;
            set { _textTransformation = value; OnPropertyRaised("TextTransformation"); }
        }

        /// <summary>
        /// Replacing the BitmapImage reference raises, but changes made inside the image object do
        /// not go through this setter.
        /// </summary>
        private BitmapImage _image;
        public BitmapImage Image
        {
            get => _image;
            set { _image = value; OnPropertyRaised("Image"); }
        }
    }

    /// <summary>
    /// Root model of one badge layout. Id, BadgeSettingsId and OrganizerId are auto-properties that
    /// raise nothing, and BadgeSettingsId may be null.
    /// </summary>
    public class BadgeSettingsViewModel : NotifyPropertyViewModel
    {
        /// <summary>
        /// Creating these two collections here lets callers add items right away. Replacing either
        /// one later swaps the instance and raises its name.
        /// </summary>
        public BadgeSettingsViewModel()
        {
            Fields = new ObservableCollection<BadgeFieldViewModel>();
            AvailableFields = new ObservableCollection<BadgeFieldEnumViewModel>();
        }

        public int Id { get; set; }

        public int? BadgeSettingsId { get; set; }

        public int OrganizerId { get; set; }


        private double _width;
        public double Width
        {
            get => _width;
            set { _width = value; OnPropertyRaised("Width"); }
        }

        private double _height;
        public double Height
        {
            get => _height;
            set { _height = value; OnPropertyRaised("Height"); }
        }

        private string _name;
        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyRaised("Name"); }
        }

        private bool _printDoubleSide;
        public bool PrintDoubleSide
        {
            get => _printDoubleSide;
            set { _printDoubleSide = value; OnPropertyRaised("PrintDoubleSide"); }
        }

        /// <summary>
        /// Assigning a new collection replaces the instance that Fields returns. Items added to the
        /// old instance after that are no longer reachable through Fields.
        /// </summary>
        private ObservableCollection<BadgeFieldViewModel> _fields;
        public ObservableCollection<BadgeFieldViewModel> Fields
        {
            get => _fields;
            set { _fields = value; OnPropertyRaised("Fields"); }
        }

        /// <summary>
        /// Not kept in sync with Fields, so it may be null or still reference an item that has been
        /// removed.
        /// </summary>
        private BadgeFieldViewModel _selectedFieldToEdit;
        public BadgeFieldViewModel SelectedFieldToEdit
        {
            get => _selectedFieldToEdit;
            set { _selectedFieldToEdit = value; OnPropertyRaised("SelectedFieldToEdit"); }
        }

        /// <summary>
        /// The constructor does not create this list, FontSizes or FontFamilies, so all three are
        /// null until assigned and need a null check before use.
        /// </summary>
        private ObservableCollection<FontWeightViewModel> _fontWeights;
        public ObservableCollection<FontWeightViewModel> FontWeights
        {
            get => _fontWeights;
            set { _fontWeights = value; OnPropertyRaised("FontWeights"); }
        }

        private ObservableCollection<double> _fontSizes;
        public ObservableCollection<double> FontSizes
        {
            get => _fontSizes;
            set { _fontSizes = value; OnPropertyRaised("FontSizes"); }
        }

        private ObservableCollection<string> _fontFamilies;
        public ObservableCollection<string> FontFamilies
        {
            get => _fontFamilies;
            set { _fontFamilies = value; OnPropertyRaised("FontFamilies"); }
        }

        private ObservableCollection<BadgeFieldEnumViewModel> _availableFields;
        public ObservableCollection<BadgeFieldEnumViewModel> AvailableFields
        {
            get => _availableFields;
            set { _availableFields = value; OnPropertyRaised("AvailableFields"); }
        }
    }

    public class FontWeightViewModel : NotifyPropertyViewModel
    {
        private string _name;
        public string Name
        {
            get => _name;
            set { _name = value; OnPropertyRaised("Name"); }
        }

        private string _description;
        public string Description
        {
            get => _description;
            set { _description = value; OnPropertyRaised("Description"); }
        }
    }
}
