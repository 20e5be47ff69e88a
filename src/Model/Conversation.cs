using System.Collections.Generic;
using Newtonsoft.Json;

namespace OutlookAddon.Model
{
    /// <summary>
    /// Conversation class that identifies data holding from api responses
    /// </summary>
    public class Conversation
    {
        /// <summary>
        /// Conversation header data
        /// </summary>
        [JsonProperty(PropertyName = "conversation_header")]
        public ConversationHeader ConversationHeader { get; private set; }

        /// <summary>
        /// Conversation to list
        /// </summary>
        [JsonProperty(PropertyName = "to")]
        public IList<string> To { get; private set; }

        /// <summary>
        /// Conversation cc list
        /// </summary>
        [JsonProperty(PropertyName = "cc")]
        public IList<string> Cc { get; private set; }

        /// <summary>
        /// Conversation bcc list
        /// </summary>
        [JsonProperty(PropertyName = "bcc")]
        public IList<string> Bcc { get; private set; }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="conversationHeader">Conversation header data</param>
        /// <param name="to">Conversation to list</param>
        /// <param name="cc">Conversation cc list</param>
        /// <param name="bcc">Conversation bcc list</param>
        public Conversation(ConversationHeader conversationHeader, IList<string> to, IList<string> cc, IList<string> bcc)
        {
            // The lists are stored as given, not copied. MessageDetailsViewConverter always passes
            // lists, which may be empty. Json.NET can only use this constructor, matching each
            // parameter to the property of the same name.
            ConversationHeader = conversationHeader;
            To = to;
            Cc = cc;
            Bcc = bcc;
        }
    }
}
