namespace Prirerix.Common.Enumerations.Extensions
{
    public static class OrganizerTypeEnumExtension
    {
        /// <summary>
        /// DralaVik counts as an event organizer as well as EventOrganizer.
        /// </summary>
        public static bool IsEventOrganizer(this OrganizerTypeEnum organizerType)
        {
            return organizerType == OrganizerTypeEnum.EventOrganizer || organizerType == OrganizerTypeEnum.DralaVik;
        }
    }
}
