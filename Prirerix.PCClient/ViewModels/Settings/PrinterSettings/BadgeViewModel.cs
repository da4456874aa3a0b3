/*
 * Holds a badge entry's Id, Name and default flag, without change notification.
 */
namespace Prirerix.PCClient.ViewModels.Settings.PrinterSettings
{
    public class BadgeViewModel
    {
        #region Properties

        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsDefaultBadgeSettings { get; set; }

        #endregion
    }
}
