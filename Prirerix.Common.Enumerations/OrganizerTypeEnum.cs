namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Kind of organizer account.
    /// </summary>
    public enum OrganizerTypeEnum
    {
        EventOrganizer = 1,
        DralaVik = 2
    }
}
