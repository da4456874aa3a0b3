namespace Prirerix.PCClient.Models.Extensions;

public static class EventInfoExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local EventInfo.
    /// </summary>
    public static void MapEventInfoApiModel(this EventInfo eventInfo, Prirerix.Common.ApiModels.EventInfo.EventInfoApiModel eventInfoApiModel)
    {
        eventInfo.Id = eventInfoApiModel.Id;
        eventInfo.EventId = eventInfoApiModel.EventId;
        eventInfo.LanguageId = eventInfoApiModel.LanguageId;
        eventInfo.Name = eventInfoApiModel.Name;
        eventInfo.OrganizerNameOnTickets = eventInfoApiModel.OrganizerNameOnTickets;
    }
}
