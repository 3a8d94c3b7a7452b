// Stand-in: the engine's performance option applier. When it starts, it applies each option of the
// world's option providers through ApplyPerformanceOption; the engine's own settings are not
// here, so the base keeps each applied value (Applied).
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public class PerformanceOptionApplierComponent : Component
    {
        /// <summary>The options applied, by name, with their last value.</summary>
        public Dictionary<string, object> Applied { get; } = new Dictionary<string, object>();

        public override void OnStart()
        {
            base.OnStart();
            foreach (var provider in World.Root.AllComponents.OfType<IPerformanceOptionProvider>().ToList())
            {
                if (provider.Options == null)
                    continue;
                foreach (var option in provider.Options)
                    ApplyPerformanceOption(option.Key, option.Value);
            }
        }

        public virtual void ApplyPerformanceOption(string setting, object value)
        {
            Applied[setting] = value;
        }
    }
}
