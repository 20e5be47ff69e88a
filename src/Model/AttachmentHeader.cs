/*
 * Json.NET binding for an attachment's name, type and size; the properties are private, so only
 * the serializer reaches them.
 */
using Newtonsoft.Json;
// ReSharper disable UnusedMember.Local

namespace OutlookAddon.Model
{
    public class AttachmentHeader
    {
        [JsonProperty(PropertyName = "name")]
        private string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        private string Type { get; set; }

        [JsonProperty(PropertyName = "size")]
        private long Size { get; set; }
    }
}
