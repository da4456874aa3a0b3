/*
 * Carries what a client needs to set up MFA: a QR image URL, a secret key and an issuer.
 */
namespace Prirerix.Common.ApiModels.LoginUser
{
    public class LoginUserMfaSetupApiModel
    {
        public string QrCodeImageUrl { get; set; }
        public string SecretKey { get; set; }
        public string Issuer { get; set; }
    }
}
