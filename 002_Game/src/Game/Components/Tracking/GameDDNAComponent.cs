/*
 * Wraps the DDNA component so analytics start only when the game asks for them. OnCreate registers
 * a private tracking provider. The DDNA instance is initialized once, only after both Start has
 * been called and a user id has been assigned, in either order. Events that reach the provider
 * before then are dropped. Stop and destroy reach the base DDNA handlers only once initialization
 * has happened, and destroy deregisters the provider first.
 */
using System;
using System.Collections.Generic;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using Component = Ixtarex.Engine.Component;

namespace Game.Components.Tracking
{
    [Component("Game.Components.Tracking.GameDDNAComponent")]
    public class GameDDNAComponent : DDNA
    {
        /// <summary>
        /// Left empty so that starting the component does not initialize DDNA; Start and the
        /// assigned user id drive initialization instead.
        /// </summary>
        public override void OnStart()
        {
            // DO NOT USE DDNA INITIALISATION AUTOMATICALLY.
        }

        public override void OnStop()
        {
            // Base stop runs only when initialization has happened.
            if (provider != null && provider.HasInitialized)
            {
                base.OnStop();
            }
        }

        public void Start(string env = null)
        {
            // Before OnCreate has created the provider, this call has no effect.
            provider?.Activate(env);
        }

        private DDNATrackingProvider provider = null;

        protected override void OnCreate()
        {
            base.OnCreate();

            provider = new DDNATrackingProvider();

            // Registering is what lets the generic tracking system hand this provider events and a
            // user id through its overrides.
            GenericTrackingProvider.RegisterTrackingProvider(provider);
        }

        protected override void OnDestroy()
        {
            if (provider != null)
            {
                GenericTrackingProvider.DeregisterTrackingProvider(provider);

                // Base destroy runs only when initialization has happened, matching OnStop.
                if (provider.HasInitialized)
                {
                    base.OnDestroy();
                }

                provider = null;
            }
        }

        private class DDNATrackingProvider : GenericTrackingProvider
        {
            /// <summary>
            /// Set once by ActivateImpl and never reset, so DDNA is initialized at most once per
            /// provider.
            /// </summary>
            public bool HasInitialized { get; private set; } = false;

            private string FedId = null;
            private bool Active = false;
            private bool Live = false;

            public void Activate(string env = null)
            {
                // Only the exact, case-sensitive string "live" sets Live; null or any other value
                // leaves it false.
                Live = "live".Equals(env);
                Active = true;
                ActivateImpl();
            }

            public override void SendEvent(GenericTrackingEvent evt)
            {
                // Events sent before initialization are dropped, not queued.
                if (HasInitialized)
                {
                    var gameEvent = new Ixtarex.DeltaDNA.GameEvent(evt.EventName);
                    foreach (KeyValuePair<string, object> pair in evt.EventParams)
                    {
                        gameEvent.AddParam(pair.Key, pair.Value);
                    }
                    Instance.RecordEvent(gameEvent);
                }
            }

            protected override void AssignUserId(string userId)
            {
                FedId = userId;
                ActivateImpl();
            }

            /// <summary>
            /// Example: Activate("live") with no user id sets Active but skips the block; a later
            /// AssignUserId("u1") finds both set and initializes. Any call after that is skipped
            /// because HasInitialized is true.
            /// </summary>
            private void ActivateImpl()
            {
                if (Active && FedId != null && !HasInitialized)
                {
                    Instance.LoadConfigFile();
                    Instance.IsDeveloperBuild = Version.IsDevBuild;
                    Instance.Settings.DebugMode = Instance.IsDeveloperBuild;

                    Configuration config = Instance.Config;
                    // The environment key is 1 only for a live environment on a non-developer
                    // build; otherwise it is 0.
                    config.environmentKey = Live && !Instance.IsDeveloperBuild ? 1 : 0;
                    Instance.Init(Instance.Config, FedId);

                    HasInitialized = true;
                }
            }

            protected override string ProviderName => "deltadna";

        }
    }
}
