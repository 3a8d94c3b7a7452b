using Newtonsoft.Json;

namespace DBMeta
{
    /// <summary>
    /// Fills a Database from its JSON form: an object whose keys are the Database's fields (the
    /// tables as arrays of rows, the globals as objects). A row refers to another row by its index.
    /// </summary>
    public static class DatabaseReader
    {
        /// <summary>Reads json into database; false when the text is not such a JSON object.</summary>
        public static bool Read(string json, Database database)
        {
            if (string.IsNullOrEmpty(json))
                return false;
            try
            {
                JsonConvert.PopulateObject(json, database);
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
