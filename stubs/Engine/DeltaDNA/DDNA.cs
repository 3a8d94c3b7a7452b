// Stand-in: the DeltaDNA analytics SDK. Its component is the SDK's instance (DDNA.Instance); once
// initialised with a configuration and a user id it writes each event recorded to standard error (the
// device's log); nothing leaves the machine.
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Ixtarex.DeltaDNA
{
    public class DDNA : Component
    {
        public class SdkSettings
        {
            public bool DebugMode { get; set; }
        }

        /// <summary>The SDK's instance: the DDNA component created last.</summary>
        public static DDNA Instance { get; private set; }

        public bool IsDeveloperBuild { get; set; }

        public SdkSettings Settings { get; } = new SdkSettings();

        public Configuration Config { get; private set; }

        /// <summary>The user id the SDK was initialised with; null before Init.</summary>
        public string UserId { get; private set; }

        protected override void OnCreate()
        {
            base.OnCreate();
            Instance = this;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (Instance == this)
                Instance = null;
        }

        /// <summary>Reads the SDK's configuration (no file here: the default one).</summary>
        public void LoadConfigFile()
        {
            Config = Config ?? new Configuration();
        }

        public void Init(Configuration config, string userId)
        {
            Config = config;
            UserId = userId;
        }

        /// <summary>Writes the event when the SDK is initialised.</summary>
        public void RecordEvent(GameEvent gameEvent)
        {
            if (UserId == null)
                return;
            System.Console.Error.WriteLine("[deltadna] event " + gameEvent.Name + " {" + string.Join(", ", System.Linq.Enumerable.Select(gameEvent.Parameters, v => v.Key + "=" + v.Value)) + "} for " + UserId);
        }
    }

    public class Configuration
    {
        /// <summary>0: the development environment's key, 1: the live one's.</summary>
        public int environmentKey;
    }

    public class GameEvent
    {
        public GameEvent(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public GameEvent AddParam(string key, object value)
        {
            Parameters[key] = value;
            return this;
        }
    }
}
