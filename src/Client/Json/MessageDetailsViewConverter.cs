/*
 * Reads a message-details JSON object into a MessageDetailsView. The header, source info and
 * body_text come from the top-level object itself. The to, cc, bcc and attachments arrays are read
 * under their own keys, and the recipient lists are combined with the header into a Conversation.
 * Writing is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OutlookAddon.Model;
using OutlookAddon.Model.response;

namespace OutlookAddon.Client.Json
{
    public class MessageDetailsViewConverter : JsonConverter<MessageDetailsView>
    {
        public override MessageDetailsView ReadJson(JsonReader reader, Type objectType, MessageDetailsView existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            var conversationHeader = token.ToObject<ConversationHeader>();
            var to = DeserializeArray<string>(token, "to");
            var cc = DeserializeArray<string>(token, "cc");
            var bcc = DeserializeArray<string>(token, "bcc");

            var conversation =
                new Conversation(conversationHeader, to, cc, bcc);
            var attachments = DeserializeArray<AttachmentView>(token, "attachments");
            var body = token.Value<string>("body_text");
            var sourceInfo = token.ToObject<SourceInfo>();

            return new MessageDetailsView(sourceInfo, conversation, body, attachments);
        }

        private IList<T> DeserializeArray<T>(JToken token, string key)
        {
            // Converts each element on its own. The key must be present: a missing key makes the
            // indexer return null, and Children() on it throws.
            return token[key].Children().Select(item => item.ToObject<T>()).ToList();
        }

        public override void WriteJson(JsonWriter writer, MessageDetailsView value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanWrite => false;
    }
}
