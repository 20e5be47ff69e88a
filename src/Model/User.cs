/*
 * Holds the current user's login and preferences. Email is read from the credential store when the
 * object is built, and Password is read from the store again on every access. AccountId is set by
 * the authenticator from the first token.
 */
using OutlookAddon.Properties;

namespace OutlookAddon.Model
{
    public class User
    {
        public string Email { get; private set; }
        
        public string Password => CredentialManager.ReadCredential()?.Password;

        public int ResultsPerLoad { get; private set; }
        
        public string AccountId { get; private set; }

        public User(int resultsPerLoad)
        {
            Email = CredentialManager.ReadCredential()?.UserName;
            ResultsPerLoad = resultsPerLoad;
        }

        /// <summary>
        /// Also saves the value to the application settings.
        /// </summary>
        public void ChangeNumOfResultsPerLoad(int resultsPerLoad)
        {
            ResultsPerLoad = resultsPerLoad;
            
            Settings.Default.NumPerPage = resultsPerLoad;
            Settings.Default.Save();
        }

        public void UpdateUserAccountId(string accountId)
        {
            AccountId = accountId;
        }

        /// <summary>
        /// Stores both values in the credential store; only the email is kept here, since Password
        /// reads the store.
        /// </summary>
        public void ChangeUserCredentials(string email, string password)
        {
            CredentialManager.WriteCredential(email, password);
            Email = email;
       }
    }
}
