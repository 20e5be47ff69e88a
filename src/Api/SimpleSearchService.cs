using OutlookAddon.Client;
using OutlookAddon.Model;
using OutlookAddon.Model.query;
using OutlookAddon.Model.response;
using RestSharp;

namespace OutlookAddon.Api
{
    /// <summary>
    /// Simple Search Service class that identifies all service calls to Simple API endpoints
    /// </summary>
    public class SimpleSearchService
    {
        /// <summary>
        /// Shared client whose authenticator adds the bearer token to every request sent through
        /// it.
        /// </summary>
        private readonly OutlookAddon.Client.HttpClient _httpClient;

        private const string PERFORM_SEARCH = "/search/simple";
        private const string MESSAGE_DETAILS = "/search/simple/details/{documentId}";
        /// <summary>
        /// Brace placeholders are filled by AddUrlSegment; the names passed there must match these
        /// exactly.
        /// </summary>
        private const string ATTACHMENT_DOWNLOAD = "/media/{attachmentId}/account/{accountId}";

        public SimpleSearchService(OutlookAddon.Client.HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// Performs a search with the search terms
        /// </summary>
        /// <param name="searchRequest">Search request to be performed</param>
        /// <param name="pagingRequest">Pagination request</param>
        public PageResult<ConversationInfoView> PerformSearch(SimpleSearchRequest searchRequest, PageRequest pagingRequest)
        {
            var request = new RestRequest(PERFORM_SEARCH, Method.POST);
            request.AddJsonBody(searchRequest);
            // Paging goes in the query string, while the search criteria travel as the JSON body.
            request.AddQueryParameter(PageRequest.PAGE, pagingRequest.Page.ToString());
            request.AddQueryParameter(PageRequest.SIZE, pagingRequest.Size.ToString());
        
            return _httpClient.CallApi<PageResult<ConversationInfoView>>(request);
        }

        /// <summary>
        /// Gets Message Details
        /// </summary>
        /// <param name="documentId">Document Id - based on the receipent ids, sent date and attachment information</param>
        /// <param name="searchRequest">Search term to help indexes fetch the mail body</param>
        public MessageDetailsView GetMessageDetails(string documentId, SimpleSearchRequest searchRequest)
        {
            // POST because the search request is sent as the body along with the document id in
            // the path.
            var request = new RestRequest(MESSAGE_DETAILS, Method.POST);
            request.AddJsonBody(searchRequest);
            request.AddUrlSegment("documentId", documentId);

            return _httpClient.CallApi<MessageDetailsView>(request);
        }

        /// <summary>
        /// Downloads attachment
        /// </summary>
        /// <param name="attachment">Attachment to be downloaded</param>
        /// <param name="accountId">Account Id to ignore special characters present in the raw api call</param>
        public byte[] DownloadAttachment(AttachmentView attachment, string accountId)
        {
            // No method is given, so RestSharp uses its default of GET.
            var request = new RestRequest(ATTACHMENT_DOWNLOAD);
        
            request.AddUrlSegment("attachmentId", attachment.Id);
            // nameof(accountId) gives "accountId", which matches the {accountId} placeholder;
            // renaming the parameter would break the substitution.
            request.AddUrlSegment(nameof(accountId), accountId);
            // Returns the raw response bytes; no JSON deserialization is applied.
            return _httpClient.DownloadData(request);
        }
    }
}
