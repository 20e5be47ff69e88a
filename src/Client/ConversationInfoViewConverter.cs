/*
 * Builds a ConversationInfoView by reading one JSON object twice, once as SourceInfo and once as
 * ConversationHeader, so both take their fields from the same flat object. CanWrite is false, so
 * Json.NET never calls WriteJson and uses this converter only for reading.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OutlookAddon.Model;

namespace OutlookAddon.Client
{
    public class ConversationInfoViewConverter : JsonConverter<ConversationInfoView>
    {
        public override ConversationInfoView ReadJson(JsonReader reader, Type objectType, ConversationInfoView existingValue, bool hasExistingValue,
            JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            var sourceInfo = token.ToObject<SourceInfo>();
            var conversationHeader = token.ToObject<ConversationHeader>();

            return new ConversationInfoView(sourceInfo, conversationHeader);
        }

        public override void WriteJson(JsonWriter writer, ConversationInfoView value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override bool CanWrite => false;
    }
}
