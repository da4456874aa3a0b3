/*
 * Holds the printer settings state: printer names for tickets, badges, the cash register and
 * receipts, two header images, two logo-hiding flags, a template number, a badge settings number,
 * and collections of printers, ticket templates and badges. Each setter stores the value and then
 * calls OnPropertyRaised from Base.NotifyPropertyViewModel, passing the property name as a string
 * literal, so renaming a property means renaming its literal too. The selected values are not
 * linked to the collections, and nothing here loads, saves or validates them.
 */
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;

namespace Prirerix.PCClient.ViewModels.Settings.PrinterSettings
{
    public class PrinterSettingsViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        /// <summary>
        /// Printer names are plain strings, and nothing checks them against Printers, so a name
        /// missing from that list is still stored.
        /// </summary>
        private string _ticketPrinter;
        /// <summary>
        /// BitmapImage is a WPF DispatcherObject, so an image held here that is not frozen can be
        /// used only on the thread that created it.
        /// </summary>
        private BitmapImage _ticketHeaderImage;
        private BitmapImage _receiptHeaderImage;
        private string _badgePrinter;
        /// <summary>
        /// A plain int that is never checked against any TicketTemplateViewModel.Id in
        /// TicketTemplates; it is 0 until set.
        /// </summary>
        private int _ticketTemplate;
        private string _cashRegisterPrinter;
        private string _receiptPrinter;
        private ObservableCollection<PrinterViewModel> _printers;
        private ObservableCollection<TicketTemplateViewModel> _ticketTemplates;
        private bool _hidePrirerixLogoOnTicket;
        private bool _hidePrirerixLogoOnReceipt;
        /// <summary>
        /// Badges and BadgeSettingsId are independent, so changing one never updates the other.
        /// </summary>
        private ObservableCollection<BadgeViewModel> _badges;
        private int _badgeSettingsId;

        #endregion
        #region Constructors

        /// <summary>
        /// Only Printers is created here, through its setter; TicketTemplates and Badges read as
        /// null until a caller assigns them.
        /// </summary>
        public PrinterSettingsViewModel()
        {
            Printers = new ObservableCollection<PrinterViewModel>();
        }

        #endregion
        #region Properties

        public string TicketPrinter
        {
            get { return _ticketPrinter; }
            set
            {
                _ticketPrinter = value;
                OnPropertyRaised("TicketPrinter");
            }
        }

        public BitmapImage TicketHeaderImage
        {
            get { return _ticketHeaderImage; }
            set
            {
                _ticketHeaderImage = value;
                OnPropertyRaised("TicketHeaderImage");
            }
        }

        public BitmapImage ReceiptHeaderImage
        {
            get { return _receiptHeaderImage; }
            set
            {
                _receiptHeaderImage = value;
                OnPropertyRaised("ReceiptHeaderImage");
            }
        }

        public string BadgePrinter
        {
            get { return _badgePrinter; }
            set
            {
                _badgePrinter = value;
                OnPropertyRaised("BadgePrinter");
            }
        }

        public int TicketTemplate
        {
            get { return _ticketTemplate; }
            set
            {
                _ticketTemplate = value;
                OnPropertyRaised("TicketTemplate");
            }
        }

        public string CashRegisterPrinter
        {
            get { return _cashRegisterPrinter; }
            set
            {
                _cashRegisterPrinter = value;
                OnPropertyRaised("CashRegisterPrinter");
            }
        }

        public string ReceiptPrinter
        {
            get { return _receiptPrinter; }
            set
            {
                _receiptPrinter = value;
                OnPropertyRaised("ReceiptPrinter");
            }
        }

        /// <summary>
        /// Replacing the collection calls OnPropertyRaised("Printers"). Adding or removing items
        /// raises the ObservableCollection's own CollectionChanged event and does not pass through
        /// this setter.
        /// </summary>
        public ObservableCollection<PrinterViewModel> Printers
        {
            get { return _printers; }
            set
            {
                _printers = value;
                OnPropertyRaised("Printers");
            }
        }

        public ObservableCollection<TicketTemplateViewModel> TicketTemplates
        {
            get { return _ticketTemplates; }
            set
            {
                _ticketTemplates = value;
                OnPropertyRaised("TicketTemplates");
            }
        }

        public bool HidePrirerixLogoOnTicket
        {
            get { return _hidePrirerixLogoOnTicket; }
            set
            {
                _hidePrirerixLogoOnTicket = value;
                OnPropertyRaised("HidePrirerixLogoOnTicket");
            }
        }

        public bool HidePrirerixLogoOnReceipt
        {
            get { return _hidePrirerixLogoOnReceipt; }
            set
            {
                _hidePrirerixLogoOnReceipt = value;
                OnPropertyRaised("HidePrirerixLogoOnReceipt");
            }
        }

        public ObservableCollection<BadgeViewModel> Badges
        {
            get { return _badges; }
            set
            {
                _badges = value;
                OnPropertyRaised("Badges");
            }
        }

        public int BadgeSettingsId
        {
            get { return _badgeSettingsId; }
            set
            {
                _badgeSettingsId = value;
                OnPropertyRaised("BadgeSettingsId");
            }
        }

        #endregion
    }
}
