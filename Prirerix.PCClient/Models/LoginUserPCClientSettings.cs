/*
 * Links a login user id to a settings text for sync.
 */
namespace Prirerix.PCClient.Models
{
	using Base;

	public class LoginUserPCClientSettings : SyncModel
	{
		#region Methods

		public int LoginUserId { get; set; }

		public string SettingsText { get; set; }

		#endregion
	}
}
