/*
 * Holds a printer name and a default flag, with no change notification.
 */
namespace Prirerix.PCClient.ViewModels.Settings.PrinterSettings
{
    public class PrinterViewModel
    {
        #region Properties

        public string PrinterName { get; set; }
        public bool IsDefaultPrinter { get; set; }

        #endregion
    }
}
