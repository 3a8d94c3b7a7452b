using System.Collections.Generic;

namespace UserInterface.DataCache
{
    /// <summary>Values one menu leaves for the next under a name (the help menu and its tips: "tip_id",
    /// "tip_list"); a name never set gives null.</summary>
    public class TempDataCache
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static TempDataCache Instance { get; } = new TempDataCache();

        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set { values[name] = value; }
        }
    }
}
