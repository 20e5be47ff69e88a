/*
 * Full details of one archived message. The class-level JsonConverter attribute sends all reading
 * through MessageDetailsViewConverter, which uses the four-argument constructor. The JsonProperty
 * names here therefore do not drive reading; for example, the converter reads attachments rather
 * than attachment.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using OutlookAddon.Client.Json;

namespace OutlookAddon.Model.response
{
    [JsonConverter(typeof(MessageDetailsViewConverter))]
    public class MessageDetailsView
    {
        /// <summary>
        /// Source info
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        public SourceInfo Source { get; private set; }
        
        /// <summary>
        /// Conversation data
        /// </summary>
        [JsonProperty(PropertyName = "conversation")]
        public Conversation Conversation { get; private set; }
        
        /// <summary>
        /// Mail Body
        /// </summary>
        [JsonProperty(PropertyName = "body_text")]
        public string Body { get; private set; }
       
        /// <summary>
        /// Attachment list - used for downloading purposes
        /// </summary>
        [JsonProperty(PropertyName = "attachment")]
        public IList<AttachmentView> Attachment { get; private set; }

        public MessageDetailsView()
        {
            //serialization constructor
        }
        
        public MessageDetailsView(SourceInfo source, Conversation conversation, string body, IList<AttachmentView> attachments)
        {
            Source = source;
            Conversation = conversation;
            Body = body;
            Attachment = attachments;
        }

        /// <summary>
        /// True when the body contains &lt;html anywhere, in any letter case; a null Body throws.
        /// </summary>
        public bool IsMessageBodyHtml()
        {
            return Body.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
