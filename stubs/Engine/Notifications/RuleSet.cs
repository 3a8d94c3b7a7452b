// Stand-in: the notification configurations by key. A notification type is matched to a key
// (its master key) by the key itself, else by a configuration's pattern.
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine.Notifications
{
    public class RuleSet<T> where T : ScheduleConfig
    {
        public Dictionary<string, T> ScheduleConfigs { get; } = new Dictionary<string, T>();

        public T DefaultConfig { get; set; }

        public T this[string key]
        {
            get { return ScheduleConfigs.TryGetValue(key, out var config) ? config : DefaultConfig; }
        }

        public void Add(T config)
        {
            ScheduleConfigs[config.Key] = config;
        }

        public bool Remove(string key)
        {
            return ScheduleConfigs.Remove(key);
        }

        public string GetMasterKey(string type)
        {
            if (type == null)
                return null;
            if (ScheduleConfigs.ContainsKey(type))
                return type;
            return ScheduleConfigs.Values.FirstOrDefault(x => x.Regex != null && System.Text.RegularExpressions.Regex.IsMatch(type, "^" + x.Regex + "$"))?.Key;
        }

        /// <summary>The time to live of the key's configuration, null when it has none.</summary>
        public long? GetTimeout(string key)
        {
            var config = this[key];
            return config != null && config.Timeout >= 0 ? config.Timeout : (long?)null;
        }
    }

    public class RuleSet : RuleSet<ScheduleConfig>
    {
    }
}
