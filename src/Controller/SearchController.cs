using System.Collections.Generic;
using System.Linq;
using OutlookAddon.Api;
using OutlookAddon.Model;
using OutlookAddon.Model.query;
using OutlookAddon.Model.response;

namespace OutlookAddon.Controller
{
    /// <summary>
    /// Runs a search page by page into the archive folder, and loads the selected message and its attachments
    /// </summary>
    internal class SearchController
    {
        private readonly SimpleSearchService _searchService;

        private readonly Archive _archive;

        private readonly User _user;

        private SimpleSearchRequest _currentRequest;

        private int _currentPage;

        private MessageDetailsView _selectedMessage;

        public SearchController(SimpleSearchService searchService, Archive archive, User user)
        {
            _searchService = searchService;
            _archive = archive;
            _user = user;
        }

        public SearchResultInfo Search(DateRange range, ISet<SearchField> fields, string text)
        {
            _currentRequest = new SimpleSearchRequest(text, range, fields);

            return LoadPage(0);
        }

        public SearchResultInfo GetNextPage()
        {
            return LoadPage(_currentPage + 1);
        }

        private SearchResultInfo LoadPage(int page)
        {
            var result = _searchService.PerformSearch(_currentRequest, new PageRequest(_user.ResultsPerLoad, page));
            var loaded = _archive.AddItems(result.Items);
            _currentPage = page;

            return new SearchResultInfo(result.Total, loaded);
        }

        public void SetNewSearch()
        {
            _archive.ClearItems();
            _currentRequest = null;
            _selectedMessage = null;
        }

        /// <summary>
        /// Loads the message selected in the archive folder; false when no new archive message is selected
        /// </summary>
        public bool SelectItem()
        {
            var itemInfo = _archive.GetItemInfo();

            if (itemInfo == null)
                return false;

            var isCached = itemInfo.IsMessageCached();
            var details = isCached
                ? itemInfo.CachedMessage
                : _searchService.GetMessageDetails(itemInfo.Id, _currentRequest);

            _archive.SelectMessage(details, isCached);
            _selectedMessage = details;

            return true;
        }

        public IList<AttachmentView> GetItemAttachments()
        {
            return _selectedMessage.Attachment;
        }

        /// <summary>
        /// Downloads the selected message's attachment with the given id, or all of them when id is null
        /// </summary>
        public void DownloadAttachments(string id, string fileName)
        {
            foreach (var attachment in _selectedMessage.Attachment.Where(a => id == null || a.Id == id))
            {
                var content = _searchService.DownloadAttachment(attachment, _user.AccountId);
                _archive.AddDownloadedAttachmentToSelectedMessage(content, attachment);
            }
        }
    }
}
