/*
 * Extends the shared address model with a record identifier and a nullable delivery flag. The
 * entity constructor passes the stored address to the base constructor, then copies both values.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Address;

public class AddressApiModel : Base.AddressApiModel
{
    public int Id { get; set; }
    public bool? DeliveryActive { get; set; }

    #region Constructors

    public AddressApiModel() { }

    public AddressApiModel(Model.Address address) : base (address)
    {
        Id = address.Id;
        DeliveryActive = address.DeliveryActive;
    }

    #endregion Constructors
}
