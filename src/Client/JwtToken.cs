/*
 * Holds an OAuth token response. ExpiresAt is not read from JSON; once Json.NET finishes
 * deserializing, the OnDeserialized hook sets it to the current UTC time plus expires_in seconds.
 * For example, expires_in 3600 gives an expiry one hour after parsing.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace OutlookAddon.Client
{
    internal class JwtToken
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; private set; }

        public DateTime ExpiresAt { get; private set; }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; private set; }

        [JsonProperty(PropertyName = "expires_in")]
        public int ExpiresIn { get; private set; }

        [JsonProperty(PropertyName = "account")]
        public string AccountId { get; private set; }

        public bool IsExpired()
        {
            return ExpiresAt < DateTime.UtcNow;
        }

        [OnDeserialized]
        private void UpdateExpiryDate(StreamingContext context)
        {
            ExpiresAt = DateTime.UtcNow.AddSeconds(ExpiresIn);
        }
    }
}
