/*
 * Adds a required record identifier to the shared address fields and keeps only a parameterless
 * constructor for binding.
 */
using Prirerix.Common.ApiModels.Base;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Address;
public class UpdateAddressApiModel : Base.AddressApiModel
{
     [Required]
    public int Id { get; set; }

    #region Constructors

    public UpdateAddressApiModel()
    {

    }

    #endregion Constructors
}
