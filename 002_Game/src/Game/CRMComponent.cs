using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.StandardCrm;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// A player's CRM: its configuration, loaded from the configuration service, and its pointcuts.
    /// The game reports what happens (level up, item used, section entered, ...); each action of a
    /// pointcut at that location whose conditions the reported values meet is queued, and
    /// TryTriggerPendingPointcuts raises PointcutActionTriggered for what is queued.
    /// </summary>
    [Component("Online/CRM", false)]
    public class CRMComponent : UserComponentBase
    {
        public class CrmDataSetArgs : EventArgs
        {
            public CrmDataSetArgs(Data oldData, Data newData)
            {
                OldData = oldData;
                NewData = newData;
            }

            public Data OldData { get; }
            public Data NewData { get; }
        }

        /// <summary>The location where something was reported, and the values reported.</summary>
        public class TriggeredPointcut
        {
            public string Location { get; set; }
            public JObject Value { get; set; }
        }

        public class PointcutActionTriggeredArgs : EventArgs
        {
            public TriggeredPointcut Pointcut { get; set; }
            public List<PointcutActionEntry> Actions { get; set; }
        }

        readonly Queue<PointcutActionTriggeredArgs> pending = new Queue<PointcutActionTriggeredArgs>();

        public Data CrmConfig { get; private set; }

        public event EventHandler<CrmDataSetArgs> CrmDataSet;
        public event EventHandler<PointcutActionTriggeredArgs> PointcutActionTriggered;

        /// <summary>Loads the configuration again; CrmDataSet tells the old and the new one.</summary>
        public async Task<Data> RefreshCrmConfig(CancellationToken ct)
        {
            JObject raw = await Session.GetService<CrmService>().GetCRM().LoadConfig(ct);
            ct.ThrowIfCancellationRequested();
            var old = CrmConfig;
            CrmConfig = new Data(raw);
            CrmDataSet?.Invoke(this, new CrmDataSetArgs(old, CrmConfig));
            return CrmConfig;
        }

        /// <summary>The configuration, loaded first if it is not yet.</summary>
        public async Task<Data> CrmConfigAsync(CancellationToken ct)
        {
            return CrmConfig ?? await RefreshCrmConfig(ct);
        }

        public void LevelUp(int level)
        {
            Report("level_up", new JObject { ["level"] = level });
        }

        public void EnterSection(string section)
        {
            Report("enter_section", new JObject { ["section"] = section });
        }

        public void ExitSection(string section)
        {
            Report("exit_section", new JObject { ["section"] = section });
        }

        public void ItemUsed(string item)
        {
            Report("item_used", new JObject { ["item"] = item });
        }

        public void ItemAcquired(string item)
        {
            Report("item_acquired", new JObject { ["item"] = item });
        }

        public void NotEnoughResource(string resource, string item)
        {
            Report("not_enough_resource", new JObject { ["resource"] = resource, ["item"] = item });
        }

        public void ResourceEmpty(string resource)
        {
            Report("resource_empty", new JObject { ["resource"] = resource });
        }

        public void Pause()
        {
            Report("pause", new JObject());
        }

        /// <summary>Queues the actions of the pointcuts at location whose conditions the values meet.</summary>
        public void Report(string location, JObject value)
        {
            if (CrmConfig == null)
                return;
            var values = new Dictionary<string, string>();
            var standard = (Manager as CrmManager)?.StandardDataFor(Session);
            if (standard != null)
            {
                foreach (var pair in standard.Values)
                    values[pair.Key] = pair.Value;
            }
            foreach (var property in value.Properties())
                values[property.Name] = Convert.ToString(((JValue)property.Value).Value, CultureInfo.InvariantCulture);

            foreach (var pointcut in CrmConfig.Pointcuts.Where(x => x.Location == location))
            {
                var actions = pointcut.Actions.Where(x => x.Condition.IsMet(values)).ToList();
                if (actions.Count > 0)
                {
                    pending.Enqueue(new PointcutActionTriggeredArgs
                    {
                        Pointcut = new TriggeredPointcut { Location = location, Value = value },
                        Actions = actions,
                    });
                }
            }
        }

        /// <summary>Raises PointcutActionTriggered for each queued pointcut, in the order they came.</summary>
        public void TryTriggerPendingPointcuts()
        {
            while (pending.Count > 0)
                PointcutActionTriggered?.Invoke(this, pending.Dequeue());
        }
    }
}
