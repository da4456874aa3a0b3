/*
 * Holds the user name, password and keep-logged-in choice of a sign-in form. When the online
 * sign-in fails without a server answer, it checks the typed password against a locally stored
 * login user.
 */
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Login
{
    public class LoginViewModel : NotifyPropertyViewModel
    {
        private bool _keepLoggedInLoginUserPassword;
        public bool KeepLoggedInLoginUserPassword
        {
            get { return _keepLoggedInLoginUserPassword; }
            set { 
                _keepLoggedInLoginUserPassword = value;
                OnPropertyRaised("KeepLoggedInLoginUserPassword");
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set {
                _password = value;
                OnPropertyRaised("Password");
            }
        }

        private string _userName;
        public string UserName
        {
            get { return _userName; }
            set { 
                _userName = value;
                OnPropertyRaised("UserName");
            }
        }

        public LoginViewModel() { }

        /// <summary>
        /// For a login the sign-in server could not answer (no inner exception means it refused):
        /// the stored login user whose password hash matches, otherwise null.
        /// </summary>
        public LoginUser GetOfflineLoginUser(Exception loginException, ILoginUserBusinessLogic loginUserBusinessLogic)
        {
            // A failure with no inner exception ends here without any local lookup; loginException
            // itself must be non-null.
            if (loginException.InnerException == null)
                return null;
            var loginUser = loginUserBusinessLogic.GetLoginUserByUserName(UserName);
            // The plain-text Password is hashed and compared with the stored hash. A missing user
            // always yields null, because either the comparison fails or the null user itself is
            // returned.
            return loginUser?.Password == PasswordHash.GetHashPassword(Password) ? loginUser : null;
        }

    }
}
