// Stand-in: the engine's JSON helpers: reading an asset file's root object, and parsing text.
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Util
{
    public static class JsonUtil
    {
        /// <summary>The root object of the asset file, or fallback when the file is missing or holds no object.</summary>
        public static JObject RootObject(string path, JObject fallback)
        {
            if (!AssetStream.Exists(path))
                return fallback;
            try
            {
                return JToken.Parse(AssetStream.ReadAllText(path)) as JObject ?? fallback;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return fallback;
            }
        }
    }

    public static class Json
    {
        public static JObject LoadObject(string text)
        {
            return JObject.Parse(text);
        }

        public static JArray LoadArray(string text)
        {
            return JArray.Parse(text);
        }
    }
}
