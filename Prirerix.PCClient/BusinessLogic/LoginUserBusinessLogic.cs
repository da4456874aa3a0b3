/*
 * Stores login users locally as an upsert keyed by Id and finds them by user name.
 */
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class LoginUserBusinessLogic : ILoginUserBusinessLogic
    {
        private readonly ILoginUserRepository _loginUserRepository;

        public LoginUserBusinessLogic(ILoginUserRepository loginUserRepository)
        {
            _loginUserRepository = loginUserRepository;
        }

        /// <summary>
        /// The Id lookup lets one call serve both cases: a user not yet stored is inserted, a known
        /// one overwrites its stored row, and either way the change is committed at once.
        /// </summary>
        public void SaveLoginUser(LoginUser loginUser)
        {
            var loginUserFromDatabase = _loginUserRepository.GetLoginUserById(loginUser.Id);
            if (loginUserFromDatabase == null)
            {
                _loginUserRepository.Insert(loginUser);
            }
            else
            {
                _loginUserRepository.Update(loginUser);
            }
            _loginUserRepository.Commit();
        }

        public LoginUser GetLoginUserByUserName(string userName)
        {
            return _loginUserRepository.GetLoginUserByUserName(userName);
        }
    }
}
