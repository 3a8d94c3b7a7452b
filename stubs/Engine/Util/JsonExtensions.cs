// Stand-in: the engine's safe reads of JSON values: the value under a key converted to the type
// asked for, or the default when the key is missing, null or of another kind.
using System;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Util
{
    public static class JsonExtensions
    {
        public static T SafeGet<T>(this JToken token, string key, T defaultValue = default(T))
        {
            var value = (token as JObject)?[key];
            if (value == null || value.Type == JTokenType.Null)
                return defaultValue;
            try
            {
                return value.ToObject<T>();
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is Newtonsoft.Json.JsonException)
            {
                return defaultValue;
            }
        }

        public static string SafeGetString(this JToken token, string key, string defaultValue = null)
        {
            return token.SafeGet(key, defaultValue);
        }

        public static bool SafeGetBool(this JToken token, string key, bool defaultValue = false)
        {
            return token.SafeGet(key, defaultValue);
        }

        public static int SafeGetInt(this JToken token, string key, int defaultValue = 0)
        {
            return token.SafeGet(key, defaultValue);
        }
    }
}
