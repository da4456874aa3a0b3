/*
 * Holds a user name and password pair on a BaseModel row.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class LoginUser : BaseModel
	{
		#region Methods

		public string UserName { get; set; }

		public string Password { get; set; }

		#endregion
	}
}
