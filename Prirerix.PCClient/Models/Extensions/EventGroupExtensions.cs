namespace Prirerix.PCClient.Models.Extensions;

public static class EventGroupExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local EventGroup.
    /// </summary>
    public static void MapEventGroupApiModel(this EventGroup eventGroup, Prirerix.Common.ApiModels.Base.EventGroupApiModel eventGroupApiModel)
    {
        eventGroup.Id = eventGroupApiModel.Id;
        eventGroup.Name = eventGroupApiModel.Name;
        eventGroup.OrganizerId = eventGroupApiModel.OrganizerId;
        eventGroup.DateCreated = eventGroupApiModel.DateCreated.DateTime;
    }
}
