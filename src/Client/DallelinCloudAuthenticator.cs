/*
 * Adds a bearer token to outgoing RestSharp requests. On first use it fetches a token with the
 * user's email and password, and it refreshes the token once it has expired. The token is cached
 * in a field between calls. Token requests run through the same client, which calls Authenticate
 * again for them; the in-progress flag makes that nested call return without doing anything.
 */
using OutlookAddon.Model;
using RestSharp;
using RestSharp.Authenticators;

namespace OutlookAddon.Client
{
    internal class DallelinCloudAuthenticator : IAuthenticator
    {
        private const string TOKEN_PATH = "/clients/oauth/token";
        
        private const string BASIC_AUTHENTICATION_HEADER = "Basic <CLIENT_CREDENTIALS>";
        
        private readonly User _user;
        
        private JwtToken _token;
        
        /// <summary>
        /// Set while a token request runs. It is cleared after success and on the failed-response
        /// path in ExecuteAuthenticationRequest.
        /// </summary>
        private bool _authenticationInProgress;

        public DallelinCloudAuthenticator(User user)
        {
            _user = user;
        }

        public void Authenticate(IRestClient client, IRestRequest request)
        {
            if (_authenticationInProgress)
                return;

            _authenticationInProgress = true;

            // With no token yet, the password grant is used. An expired token uses the refresh
            // grant. Otherwise the cached token is reused.
            if (_token == null)
            {
                _token = ExecuteAuthenticationRequest(client, GetNewTokenRequest());
                // Only the first token sets the account id; refreshed tokens leave User.AccountId
                // as it was.
                _user.UpdateUserAccountId(_token.AccountId);
            }
            else if (_token.IsExpired())
            {
                _token = ExecuteAuthenticationRequest(client, GetNewRefreshTokenRequest());
            }

            request.AddHeader("Authorization", $"Bearer {_token.AccessToken}");

            _authenticationInProgress = false;
        }

        private RestRequest GetNewTokenRequest()
        {
            var request = new RestRequest(TOKEN_PATH, Method.POST);
            request.AddHeader("Authorization", BASIC_AUTHENTICATION_HEADER);
            request.AddParameter("grant_type", "password", ParameterType.GetOrPost);
            request.AddParameter("username", _user.Email, ParameterType.GetOrPost);
            request.AddParameter("password", _user.Password, ParameterType.GetOrPost);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            return request;
        }

        private RestRequest GetNewRefreshTokenRequest()
        {
            var request = new RestRequest(TOKEN_PATH, Method.POST);
            request.AddHeader("Authorization", BASIC_AUTHENTICATION_HEADER);
            request.AddParameter("grant_type", "refresh_token", ParameterType.GetOrPost);
            request.AddParameter("refresh_token", _token.RefreshToken);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            return request;
        }

        private JwtToken ExecuteAuthenticationRequest(IRestClient client, IRestRequest request)
        {
            var response = client.Execute<JwtToken>(request);

            // A missing or unreadable token body raises ApiException. The flag is cleared first so
            // a later call can try again.
            if (response.Data == null)
            {
                _authenticationInProgress = false;
                throw new ApiException("Error during authentication");
            }

            return response.Data;
        }
    }
}
