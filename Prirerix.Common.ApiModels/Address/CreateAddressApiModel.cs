/*
 * Reuses the shared address fields unchanged, adding only a parameterless constructor for binding.
 */
using Prirerix.Common.ApiModels.Base;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Address;
public class CreateAddressApiModel : Base.AddressApiModel
{
    #region Constructors

    public CreateAddressApiModel()
    {

    }

    #endregion Constructors
}
