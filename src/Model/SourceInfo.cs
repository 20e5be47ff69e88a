/*
 * Source metadata of an archived message. Archive.AddItems creates AttachmentCount empty
 * placeholder attachments per item and keys its MessageInfo by Id.
 */
using Newtonsoft.Json;

namespace OutlookAddon.Model
{
    public class SourceInfo
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }
        
        [JsonProperty(PropertyName = "size")]
        public long Size { get; private set; }
        
        [JsonProperty(PropertyName = "archive")]
        public string Archive { get; private set; }
        
        [JsonProperty(PropertyName = "attachment_count")]
        public long AttachmentCount { get; private set; }
    }
}
