/*
 * Holds one RestSharp client bound to the configured service URL, with Json.NET serialization and
 * the token authenticator. CallApi returns a deserialized body and DownloadData returns raw bytes.
 * Both turn a failed response into ApiException, carrying the error message or, when that is null,
 * the HTTP status text.
 */
using OutlookAddon.Model;
using OutlookAddon.Properties;
using RestSharp;
using RestSharp.Serialization;

namespace OutlookAddon.Client
{
    public class HttpClient
    {
        private readonly IRestClient _restClient;

        private static string BaseUrl => Settings.Default.ServiceUrl;

        private const string UserAgent = "LandeNex";

        public HttpClient(User currentUser)
        {
            _restClient = new RestClient(BaseUrl);

            _restClient.UseSerializer(new JsonNetSerializer());
            _restClient.UserAgent = UserAgent;
            _restClient.FollowRedirects = true;
            _restClient.Authenticator = new DallelinCloudAuthenticator(currentUser);
        }

        public T CallApi<T>(RestRequest request) where T : new()
        {
            var response = _restClient.Execute<T>(request);
            
            // A transport error or a non-success status both count as failure here.
            if (response.ErrorException != null || !response.IsSuccessful)
                throw new ApiException(response.ErrorMessage ?? response.StatusDescription);

            return response.Data;
        }

        public byte[] DownloadData(RestRequest request)
        {
            var response = _restClient.Execute(request);

            if (!response.IsSuccessful)
                throw new ApiException(response.ErrorMessage ?? response.StatusDescription);

            return response.RawBytes;
        }
    }
}
