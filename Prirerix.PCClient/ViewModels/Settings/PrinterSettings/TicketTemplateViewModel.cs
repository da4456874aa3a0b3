/*
 * Pairs a template Id with its Description, with no change notification.
 */
namespace Prirerix.PCClient.ViewModels.Settings.PrinterSettings
{
    public class TicketTemplateViewModel
    {
        #region Properties

        public int Id { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
