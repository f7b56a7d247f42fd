/*
 * Thin wrappers that pass straight to Newtonsoft's JsonConvert with its default settings.
 */
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Common
{
    public static class JsonHelper
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>Parses into a dynamic JSON object (members read as obj.status).</summary>
        public static dynamic Deserialize(string json)
        {
            // The dynamic result is a Newtonsoft JToken, so a misspelt member is only caught at
            // run time.
            return JsonConvert.DeserializeObject<dynamic>(json);
        }
    }
}
