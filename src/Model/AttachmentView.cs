using Newtonsoft.Json;

namespace OutlookAddon.Model
{
    /// <summary>
    /// AttachmentView class that identifies data holding from api responses
    /// </summary>
    public class AttachmentView
    {
        /// <summary>
        /// Attachment Id - unique identifier 
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        /// <summary>
        /// Attachment Name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        /// <summary>
        /// Attachment Type
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; private set; }

        /// <summary>
        /// Attachment Size in bytes
        /// </summary>
        [JsonProperty(PropertyName = "size")]
        public long Size { get; private set; }

        /// <summary>
        /// Lets Json.NET create the object and fill the private setters through JsonProperty.
        /// </summary>
        public AttachmentView()
        {
            //serialization constructor
        }

        /// <summary>
        /// All arguments are optional; any that are omitted stay null or 0.
        /// </summary>
        public AttachmentView(string id = null, string name = null, string type = null, long size = 0)
        {
            // The Id serves both as the download URL segment and as the Outlook attachment
            // ContentID.
            Id = id;
            Name = name;
            Type = type;
            Size = size;
        }
    }
}
