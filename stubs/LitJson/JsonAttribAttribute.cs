// Stand-in for the outside LitJson fork (MaldivesUnity.LitJson), which can't be had here.
// Only the members this project calls; the JSON work is handed on to Newtonsoft.Json.
using System;

namespace MaldivesUnity.LitJson
{
    /// <summary>
    /// The JSON name of a field or property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class JsonAttribAttribute : Attribute
    {
        public string Name { get; set; }
    }
}
