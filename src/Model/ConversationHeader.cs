using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace OutlookAddon.Model
{
    /// <summary>
    /// ConversationHeader class that identifies data holding from api responses
    /// </summary>
    public class ConversationHeader
    {
        /// <summary>
        /// Conversation Subject
        /// </summary>
        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; private set; }

        /// <summary>
        /// Conversation from list
        /// </summary>
        [JsonProperty(PropertyName = "from")]
        public IList<string> From { get; private set; }

        /// <summary>
        /// Conversation sent date
        /// </summary>
        [JsonProperty(PropertyName = "sent_date")]
        public DateTime? SentDate { get; private set; }

        /// <summary>
        /// Deserialization constructor
        /// </summary>
        /// <param name="subject">Conversation subject</param>
        /// <param name="from">Conversation from list</param>
        /// <param name="sentDate">Conversation sent date</param>
        public ConversationHeader(string subject, IList<string> from, DateTime? sentDate)
        {
            // Json.NET calls this constructor and pairs each parameter with the property of the
            // same name, so renaming a parameter breaks deserialization. From is null when the key
            // is missing.
            Subject = subject;
            From = from;
            SentDate = sentDate;
        }
    }
}
