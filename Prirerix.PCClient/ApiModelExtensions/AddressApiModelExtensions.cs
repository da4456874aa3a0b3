/*
 * Builds AddressApiModel instances from two local sources. A stored Address contributes its
 * contact data and its seven code fields. A LocalOrder contributes only the buyer's contact data
 * plus a country. Each method returns a new model and leaves its source untouched.
 */
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class AddressApiModelExtensions
    {
        /// <summary>
        /// Id goes through Convert.ToInt32, which throws when the source value lies outside the
        /// Int32 range. LastName lands in Name and Phone in Telephone.
        /// </summary>
        public static AddressApiModel MapAddressApiModel(this Address address)
        {
            return new AddressApiModel()
            {
                Id = Convert.ToInt32(address.Id),
                Company = address.CompanyName,
                Salutation = address.Salutation,
                Title = address.Title,
                FirstName = address.FirstName,
                Name = address.LastName,
                Function = address.Function,
                Street = address.Street,
                PostCode = address.PostCode,
                City = address.City,
                Telephone = address.Phone,
                Mobile = address.Mobile,
                Email = address.Email,
                Code1 = address.Code1,
                Code2 = address.Code2,
                Code3 = address.Code3,
                Code4 = address.Code4,
                Code5 = address.Code5,
                Code6 = address.Code6,
                Code7 = address.Code7,
            };
        }

        /// <summary>
        /// Only the contact fields an order carries are copied, so Id and Code1 to Code7 keep their
        /// defaults. A null CountryId falls back to CountryEnum.Switzerland, so the model always
        /// carries a country id.
        /// </summary>
        public static AddressApiModel MapAddressApiModel(this LocalOrder localOrder)
        {
            return new AddressApiModel()
            {
                Company = localOrder.Company,
                FirstName = localOrder.FirstName,
                Name = localOrder.LastName,
                Street = localOrder.Street,
                PostCode = localOrder.PostalCode,
                City = localOrder.City,
                Email = localOrder.Email,
                Telephone = localOrder.Phone,
                CountryId = localOrder.CountryId ?? (int)CountryEnum.Switzerland,
            };
        }
    }
}
