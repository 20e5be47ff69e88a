/*
 * Sends settings changes straight to the User passed in; ThisAddIn gives that same instance to the
 * search controller and HTTP client, so they see each change without being rebuilt.
 */
using OutlookAddon.Model;

namespace OutlookAddon.Controller
{
    /// <summary>
    /// Reads and changes the account settings of the current user
    /// </summary>
    public class UserSettingsController
    {
        private readonly User _user;

        public UserSettingsController(User user)
        {
            _user = user;
        }

        public User GetCurrentUser()
        {
            return _user;
        }

        public void SetNewUserSettings(string email, string password)
        {
            _user.ChangeUserCredentials(email, password);
        }

        public void SetNewResultsPerLoad(int resultsPerLoad)
        {
            // SearchController reads ResultsPerLoad on every page load, so a new value applies
            // from the next page.
            _user.ChangeNumOfResultsPerLoad(resultsPerLoad);
        }
    }
}
