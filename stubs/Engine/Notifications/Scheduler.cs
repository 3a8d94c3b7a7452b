// Stand-in: the engine's notification scheduler. Scheduling a key asks the device for a local
// notification of the key's configuration, due after its delay, with the JSON payload that
// MakeJsonPayload gives; with IsDelayReduced a delay counts seconds where it counted minutes.
using System;
using Newtonsoft.Json.Linq;

namespace Ixtarex.Engine.Notifications
{
    public interface IScheduler
    {
        bool Verbose { get; set; }

        void Schedule(string key, DateTime from);

        void Cancel(string key, bool all);
    }

    public class Scheduler<T> : IScheduler where T : ScheduleConfig
    {
        readonly INotificationSystem system;

        public Scheduler(INotificationSystem system)
        {
            this.system = system;
        }

        public RuleSet<T> RuleSet { get; set; }

        public bool Verbose { get; set; }

        public bool IsDelayReduced { get; set; }

        public bool SimulateDelay { get; set; }

        public void Schedule(string key, DateTime from)
        {
            var config = RuleSet?[key];
            if (config == null || !config.Enabled)
                return;
            long delay = IsDelayReduced ? config.Delay / 60 : config.Delay;
            if (config.Placement == SchedulingPlacement.Replace)
                system.CancelLocalNotification(key);
            system.ScheduleLocalNotification(new ScheduledNotification
            {
                Id = key,
                Title = config.LocKey,
                FireDate = from.AddSeconds(delay),
                UserData = MakeJsonPayload(config).ToString(Newtonsoft.Json.Formatting.None),
            });
        }

        public void Cancel(string key, bool all)
        {
            system.CancelLocalNotification(key);
        }

        protected virtual JObject MakeJsonPayload(T cfg)
        {
            return new JObject { ["type"] = cfg.Key };
        }
    }
}
