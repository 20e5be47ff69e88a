/*
 * Deserialization target for one page of search results: elapsed milliseconds, total hit count and
 * the page's items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using OutlookAddon.Client;

namespace OutlookAddon.Model
{
    public class PageResult<T>
    {
        [JsonProperty(PropertyName = "durationMillis")]
        public long DurationMillis { get; private set; }

        [JsonProperty(PropertyName = "total")]
        public long Total { get; private set; }

        /// <summary>
        /// Each item goes through ConversationInfoViewConverter whatever T is, so reading works
        /// only when T is ConversationInfoView.
        /// </summary>
        [JsonProperty(PropertyName = "items", ItemConverterType = typeof(ConversationInfoViewConverter))]
        public IList<T> Items { get; private set; }
    }

    /// <summary>
    /// Pairs the overall hit total with the number of items one load returned.
    /// </summary>
    internal class SearchResultInfo
    {
        public long Total { get; private set; }
        public long NumOfReturnedItems { get; private set; }

        public SearchResultInfo(long total, long numOfReturnedItems)
        {
            Total = total;
            NumOfReturnedItems = numOfReturnedItems;
        }
    }
}
