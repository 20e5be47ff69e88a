/*
 * Pairs a message id with an optional cached details view, which stays null until
 * AddMessageToCache stores one.
 */
using OutlookAddon.Model.response;

namespace OutlookAddon.Model
{
    public class MessageInfo
    {
        public string Id { get; private set; }

        public MessageDetailsView CachedMessage { get; private set; }

        public MessageInfo(string id)
        {
            Id = id;
        }

        public void AddMessageToCache(MessageDetailsView messageDetails)
        {
            // Each call replaces any earlier view, and passing null clears the cache, so
            // IsMessageCached then returns false.
            CachedMessage = messageDetails;
        }

        public bool IsMessageCached()
        {
            return CachedMessage != null;
        }
    }
}
