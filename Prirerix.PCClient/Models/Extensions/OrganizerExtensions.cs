namespace Prirerix.PCClient.Models.Extensions;

public static class OrganizerExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Organizer.
    /// </summary>
    public static void MapOrganizerDropdownInfoApiModel(this Organizer organizer, Prirerix.Common.ApiModels.LoginUser.OrganizerDropdownInfoApiModel organizerDropdownInfoApiModel)
    {
        organizer.Id = organizerDropdownInfoApiModel.Id;
        organizer.AddressId = organizerDropdownInfoApiModel.AddressId;
        organizer.TenantId = (int)organizerDropdownInfoApiModel.TenantId;
        organizer.Username = organizerDropdownInfoApiModel.Username;
    }

    /// <summary>
    /// Copies the values the API model carries onto the local Organizer.
    /// </summary>
    public static void MapOrganizerProfileApiModel(this Organizer organizer, Prirerix.Common.ApiModels.Organizer.OrganizerProfileApiModel organizerProfileApiModel)
    {
        organizer.AddressId = organizerProfileApiModel.AddressId ?? organizer.AddressId;
        organizer.Username = organizerProfileApiModel.Username;
    }
}
