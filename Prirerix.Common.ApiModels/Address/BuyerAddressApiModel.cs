/*
 * Adds a new password and its repeat to the shared address fields. Validation rejects a password
 * over 30 characters and a repeat that differs from it. The address constructor only hands the
 * address to the base, so both password fields start null.
 */
using Prirerix.Common.ApiModels.Base;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Address;
public class BuyerAddressApiModel : Base.AddressApiModel
{

	#region Properties

	[MaxLength(30)]
	public virtual string NewPassword { get; set; }

	[Compare(nameof(NewPassword))]
	public virtual string CopyNewPassword { get; set; }
	#endregion Properties


	#region Constructors

	public BuyerAddressApiModel() { }

	public BuyerAddressApiModel(Model.Address address) : base(address)
	{

	}

	#endregion Constructors
}
