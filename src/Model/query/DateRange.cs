/*
 * Date filter sent with a search, serialized as from and to.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace OutlookAddon.Model.query
{
    public class DateRange
    {
        [JsonProperty(PropertyName = "from")]
        public DateTime? From { get; private set; }
        [JsonProperty(PropertyName = "to")]
        public DateTime? To { get; set; }
        public const string DateFormat = "yyyy-MM-dd";

        private DateRange(DateTime? from , DateTime? to)
        {
            From = from;
            To = to;
        }
       
        /// <summary>
        /// Each bound is either the literal Forever, which becomes null, or a yyyy-MM-dd date taken
        /// as local time and converted to UTC. A string that fails to parse yields
        /// DateTime.MinValue, even for to, because TryParseExact overwrites the initial value. A
        /// null argument throws at Equals.
        /// </summary>
        public static DateRange fromString(string from, string to)
        {
            var fromParsed = DateTime.MinValue;
            var toParsed = DateTime.MaxValue;

            if (!from.Equals("Forever"))
                DateTime.TryParseExact(from, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out fromParsed);
            
            if(!to.Equals("Forever"))
                DateTime.TryParseExact(to, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out toParsed);
           
            return new DateRange(from.Equals("Forever") ? (DateTime?) null : fromParsed.ToUniversalTime(),
                to.Equals("Forever") ? (DateTime?) null : toParsed.ToUniversalTime());
        }
    }
}
