namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Status enum of an app installation
    /// </summary>
    public enum AppStatusEnum
    {
        /// <summary>
        /// App is pending. Progress bar should be visible.
        /// </summary>
        Pending = 0,
        /// <summary>
        /// App is installed.
        /// </summary>
        Installed = 1,
        /// <summary>
        /// App has an error. A info button shows the details.
        /// </summary>
        Error = 2,
        /// <summary>
        /// App is uninstalled.
        /// </summary>
        Uninstalled = 3,
    }
}
