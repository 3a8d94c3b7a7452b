/*
 * Keeps a static registry of tracking providers and fans tracking events and user ids out to them.
 * Each provider's on/off state is mirrored into ApplicationContext.Data under its ProviderName.
 * RegisterTrackingProvider restores the stored state, and EnableTrackingProvider can record a
 * state for a name before any provider with that name registers.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Collections;
using Newtonsoft.Json.Linq;
using Ixtarex.Logs;
using Ixtarex.Sequences;

namespace Ixtarex.Engine
{
    /// <summary>generic base class for tracking providers.</summary>
    [KeepInHeadlessMode(true)]
    public abstract class GenericTrackingProvider
    {
        private bool enabled;
        /// <summary>
        /// Shared by all subclasses; every static method below reads or changes this one list.
        /// </summary>
        private static List<GenericTrackingProvider> providers = new List<GenericTrackingProvider>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TrackEvent(GenericTrackingEvent evt)
        {
            // Only providers whose enabled flag is set receive the event in SendEvent.
            providers.ForEach(x => { if (x.enabled) x.SendEvent(evt); });
        }

        public abstract void SendEvent(GenericTrackingEvent evt);

        protected bool Enabled
        {
            set
            {
                enabled = value;
                // Persisting the state lets a provider registered later under the same name start
                // with it.
                ApplicationContext.Data.Put(ProviderName, value.ToString());
            }
        }

        protected abstract string ProviderName { get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void EnableTrackingProvider(string provideName, bool state)
        {
            // Written even when no registered provider matches, so the state applies at a later
            // registration.
            ApplicationContext.Data.Put(provideName, state.ToString());

            foreach (var provider in providers)
                if (provider.ProviderName.Equals(provideName))
                    provider.Enabled = state;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetUserId(string userId)
        {
            // Sent to every registered provider, enabled or not.
            providers.ForEach(x => x.AssignUserId(userId));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected abstract void AssignUserId(string userId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RegisterTrackingProvider(GenericTrackingProvider provider)
        {
            if (provider == null) return;
            if (providers == null)
                providers = new List<GenericTrackingProvider>();
            // Defaults to enabled when ApplicationContext.Data holds no entry for this name.
            provider.Enabled = ApplicationContext.Data.Get(provider.ProviderName, true);
            providers.Add(provider);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DeregisterTrackingProvider(GenericTrackingProvider provider)
        {
            if (providers != null)
                providers.Remove(provider);
        }
    }
}
