using System.Configuration;
using System.Resources;
using System.Security.Claims;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Resources.MainWindow;
using Prirerix.PCClient.ViewModels.Login;
using Prirerix.PCClient.Views.Common;

namespace Prirerix.PCClient
{
    /// <summary>
    /// Sign-in at the identity server. A singleton: it hides itself after login and is shown again on
    /// sign-out.
    /// </summary>
    public partial class LoginWindow : Window
    {
        private readonly VellaTro _vellaTro;
        private readonly IUserSettingBusinessLogic _userSettingBusinessLogic;
        private readonly ILoginUserBusinessLogic _loginUserBusinessLogic;
        private readonly ResourceManager _mainWindowResource = new ResourceManager(typeof(MainWindow));
        private readonly LoginViewModel _loginViewModel = new LoginViewModel();
        private readonly string _identityServerUrl = ConfigurationManager.AppSettings["IdentityServerUrl"];

        public LoginWindow(VellaTro vellaTro, IUserSettingBusinessLogic userSettingBusinessLogic, ILoginUserBusinessLogic loginUserBusinessLogic)
        {
            InitializeComponent();
            _vellaTro = vellaTro;
            _userSettingBusinessLogic = userSettingBusinessLogic;
            _loginUserBusinessLogic = loginUserBusinessLogic;
            DataContext = _loginViewModel;
            BindLastLoggedUserDetails();
        }

        /// <summary>
        /// The last user's name; the password only when that user chose to stay logged in.
        /// </summary>
        public void BindLastLoggedUserDetails()
        {
            _loginViewModel.UserName = _userSettingBusinessLogic.GetLoggedInUserName();
            _loginViewModel.KeepLoggedInLoginUserPassword = _userSettingBusinessLogic.GetHasToKeepLoggedIn() ?? false;
            pwdPassword.Password = _loginViewModel.KeepLoggedInLoginUserPassword ? _userSettingBusinessLogic.GetLoggedInUserPassword() ?? "" : "";
        }

        private void PwdPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _loginViewModel.Password = pwdPassword.Password;
        }

        /// <summary>
        /// Logs in, stores what the main window reads later (user name, password, user id, the login
        /// user's organizer from the user-info claims), then shows the main window.
        /// </summary>
        private async void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            var userName = _loginViewModel.UserName;
            var password = _loginViewModel.Password;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                MsgBox.Instance.ShowDialog(_mainWindowResource.GetString("UserNameOrPasswordIncorrect"));
                return;
            }

            btnLogin.IsEnabled = false;
            IEnumerable<Claim> claims = null;
            LoginUser offlineLoginUser = null;
            try
            {
                var tokenResponse = await _vellaTro.Login(userName, password, _identityServerUrl);
                claims = (await _vellaTro.GetUserInfo(tokenResponse.AccessToken, _identityServerUrl)).Claims;
            }
            catch (Exception ex)
            {
                // Without the sign-in server, the stored user whose hash matches logs in offline.
                offlineLoginUser = _loginViewModel.GetOfflineLoginUser(ex, _loginUserBusinessLogic);
                if (offlineLoginUser == null)
                {
                    MsgBox.Instance.ShowDialog(_mainWindowResource.GetString("UserNameOrPasswordIncorrect"));
                    return;
                }
            }
            finally
            {
                btnLogin.IsEnabled = true;
            }

            // The platform issues one claim per right, named <right><scope>; the organizer scope ends in "Organizer".
            // Offline, the stored user's id and the stored organizer of the login user are kept.
            var loginUserId = offlineLoginUser?.Id ?? Convert.ToInt32(claims.FirstOrDefault(c => c.Type == ClaimTypes.NameIdentifier)?.Value);
            var organizerId = offlineLoginUser != null ? _userSettingBusinessLogic.GetOrganizerIdOfLoginUser() : Convert.ToInt32(claims.FirstOrDefault(c => c.Type.EndsWith("Organizer"))?.Value);

            _userSettingBusinessLogic.SetLoggedInUserName(userName);
            _userSettingBusinessLogic.SetLoggedInUserPassword(password);
            _userSettingBusinessLogic.SetLoggedInUserId(loginUserId);
            _userSettingBusinessLogic.SetOrganizerIdOfLoginUser(organizerId);
            _userSettingBusinessLogic.SetHasToKeepLoggedIn(_loginViewModel.KeepLoggedInLoginUserPassword);
            _loginUserBusinessLogic.SaveLoginUser(new LoginUser { Id = loginUserId, UserName = userName, Password = PasswordHash.GetHashPassword(password) });

            ((App)Application.Current).ServiceProvider.GetRequiredService<PCClientWindow>().Show();
            Hide();
        }

        /// <summary>
        /// Closing the login window ends the program, also while the main window is hidden after a
        /// sign-out.
        /// </summary>
        private void LoginWindow_OnClosed(object sender, EventArgs e)
        {
            Application.Current.Shutdown();
        }
    }
}
