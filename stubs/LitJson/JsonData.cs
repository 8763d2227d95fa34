// Stand-in for the outside LitJson fork (MaldivesUnity.LitJson), which can't be had here.
// Only the members this project calls; the JSON work is handed on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MaldivesUnity.LitJson
{
    /// <summary>
    /// A parsed JSON value.
    /// </summary>
    public class JsonData
    {
        private readonly JToken token;

        internal JsonData(JToken token)
        {
            this.token = token;
        }

        /// <summary>
        /// The member of an object; null when it is absent or JSON null.
        /// </summary>
        public JsonData this[string key]
        {
            get
            {
                var obj = token as JObject;
                JToken value = obj != null ? obj[key] : null;
                if (value == null || value.Type == JTokenType.Null)
                {
                    return null;
                }
                return new JsonData(value);
            }
        }

        public static explicit operator long(JsonData data)
        {
            return data.token.Value<long>();
        }

        public string ToJson()
        {
            return token.ToString(Formatting.None);
        }
    }
}
