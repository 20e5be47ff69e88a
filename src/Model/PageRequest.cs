/*
 * Immutable paging values; PAGE and SIZE are the query parameter names SimpleSearchService sends
 * them under.
 */
namespace OutlookAddon.Model
{
    public class PageRequest
    {
        public int Size { get; }
        public int Page { get; }

        public static readonly string PAGE = "page";
        public static readonly string SIZE = "size";

        public PageRequest(int size, int page)
        {
            Size = size;
            Page = page;
        }
    }
}
