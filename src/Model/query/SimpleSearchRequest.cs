/*
 * JSON body of a simple search, holding the term, an optional date range and the set of fields to
 * search. SimpleSearchService sends it both for a result page and for message details.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace OutlookAddon.Model.query
{
    public class SimpleSearchRequest
    {
        [JsonProperty(PropertyName = "searchTerm")]
        public string SearchTerm { get; private set; }

        [JsonProperty(PropertyName = "dateRange")]
        public DateRange DateRange { get; private set; }

        [JsonProperty(PropertyName = "simpleSearchFields")]
        public ISet<SearchField> SearchFields { get; private set; }

        public SimpleSearchRequest(string searchTerm, DateRange dateRange, ISet<SearchField> searchFields)
        {
            SearchTerm = searchTerm;
            DateRange = dateRange;
            SearchFields = searchFields;
        }
    }
}
