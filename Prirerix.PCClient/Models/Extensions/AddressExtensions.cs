namespace Prirerix.PCClient.Models.Extensions;

public static class AddressExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Address.
    /// </summary>
    public static Address MapAddressApiModel(this Address address, Prirerix.Common.ApiModels.Address.AddressApiModel addressApiModel)
    {
        address.Id = addressApiModel.Id;
        address.CompanyName = addressApiModel.Company;
        address.Salutation = addressApiModel.Salutation;
        address.Title = addressApiModel.Title;
        address.FirstName = addressApiModel.FirstName;
        address.LastName = addressApiModel.Name;
        address.Function = addressApiModel.Function;
        address.Street = addressApiModel.Street;
        address.PostCode = addressApiModel.PostCode;
        address.City = addressApiModel.City;
        address.Phone = addressApiModel.Telephone;
        address.Mobile = addressApiModel.Mobile;
        address.Email = addressApiModel.Email;
        address.Code1 = addressApiModel.Code1;
        address.Code2 = addressApiModel.Code2;
        address.Code3 = addressApiModel.Code3;
        address.Code4 = addressApiModel.Code4;
        address.Code5 = addressApiModel.Code5;
        address.Code6 = addressApiModel.Code6;
        address.Code7 = addressApiModel.Code7;
        return address;
    }

    /// <summary>
    /// Copies the values the API model carries onto the local Address.
    /// </summary>
    public static void MapOrganizerDropdownInfoApiModel(this Address address, Prirerix.Common.ApiModels.LoginUser.OrganizerDropdownInfoApiModel organizerDropdownInfoApiModel)
    {
        // The dropdown info only names the organizer's address; its fields come later.
        address.Id = organizerDropdownInfoApiModel.AddressId;
    }
}
