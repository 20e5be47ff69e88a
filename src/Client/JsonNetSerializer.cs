using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace OutlookAddon.Client
{
    /// <summary>
    /// Json serializer using Newtonsoft library
    /// </summary>
    public class JsonNetSerializer : IRestSerializer
    {
        /// <summary>
        /// Serializes to JSON
        /// </summary>
        public string Serialize(object obj)
        {
            // Used for AddJsonBody payloads, so the JsonProperty names on request types define the
            // wire format.
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Serializes to JSON
        /// </summary>
        public string Serialize(Parameter parameter)
        {
            // Only the parameter's value is serialized; its name and type are not.
            return JsonConvert.SerializeObject(parameter.Value);
        }

        /// <summary>
        /// Deserializes from JSON
        /// </summary>
        public T Deserialize<T>(IRestResponse response)
        {
            // Uses default Json.NET settings, so mapping depends entirely on the attributes and
            // converters of the target type.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// Supported types
        /// </summary>
        public string[] SupportedContentTypes { get; } =
        {
            "application/json", "text/json", "text/x-json", "text/javascript", "*+json"
        };

        /// <summary>
        /// Content type
        /// </summary>
        public string ContentType { get; set; } = "application/json";

        /// <summary>
        /// Never assigned, so it keeps the enum's default value.
        /// </summary>
        public DataFormat DataFormat { get; }
    }
}
