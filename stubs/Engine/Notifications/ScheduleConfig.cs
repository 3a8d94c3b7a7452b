// Stand-in: how one kind of notification is scheduled: its key (or a pattern of keys), the text
// key of its message, where it leads, its delay and time to live (seconds; -1: none), and whether
// a new one replaces the pending one or queues after it.
namespace Ixtarex.Engine.Notifications
{
    public enum SchedulingPlacement
    {
        AppendToQueue,
        Replace,
    }

    public class ScheduleConfig
    {
        public string Key { get; set; }
        public string LocKey { get; set; }
        public string MenuRedirection { get; set; }
        public long Delay { get; set; }
        public long Timeout { get; set; } = -1;
        public string Regex { get; set; }
        public bool Enabled { get; set; } = true;
        public SchedulingPlacement Placement { get; set; }

        public static ScheduleConfig MakeConfig(string key, string locKey, string menuRedirection, long delay, long timeout, string regex, bool enabled, SchedulingPlacement placement)
        {
            return new ScheduleConfig
            {
                Key = key,
                LocKey = locKey,
                MenuRedirection = menuRedirection,
                Delay = delay,
                Timeout = timeout,
                Regex = regex,
                Enabled = enabled,
                Placement = placement,
            };
        }
    }
}
