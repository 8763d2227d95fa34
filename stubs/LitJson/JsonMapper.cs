// Stand-in for the outside LitJson fork (MaldivesUnity.LitJson), which can't be had here.
// Only the members this project calls; the JSON work is handed on to Newtonsoft.Json.
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MaldivesUnity.LitJson
{
    public static class JsonMapper
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new JsonAttribResolver(),
        };

        /// <summary>
        /// Reads json into a T, each public field and property by its JsonAttrib name, else by its
        /// own name. JsonData gives the parsed tree.
        /// </summary>
        public static T ToObject<T>(string json)
        {
            if (typeof(T) == typeof(JsonData))
            {
                return (T)(object)new JsonData(JToken.Parse(json));
            }
            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        private class JsonAttribResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                var attrib = member.GetCustomAttribute<JsonAttribAttribute>();
                if (attrib != null && !string.IsNullOrEmpty(attrib.Name))
                {
                    property.PropertyName = attrib.Name;
                }
                return property;
            }
        }
    }
}
