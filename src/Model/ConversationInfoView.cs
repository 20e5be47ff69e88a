/*
 * Pairs a search result's source info and header, both read from one JSON object by
 * ConversationInfoViewConverter; fixed after construction.
 */
namespace OutlookAddon.Model
{
    public class ConversationInfoView
    {
        public SourceInfo SourceInfo { get; }
        public ConversationHeader ConversationHeader { get; }

        public ConversationInfoView(SourceInfo sourceInfo, ConversationHeader conversationHeader)
        {
            SourceInfo = sourceInfo;
            ConversationHeader = conversationHeader;
        }
    }
}
