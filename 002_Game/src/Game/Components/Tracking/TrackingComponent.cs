using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    /// <summary>
    /// The game's tracking: an event (named by its id) with its values goes to the registered
    /// tracking providers; a server event goes to the tracking server, which is not here, so the
    /// events sent to it are kept (ServerEventsSent), with the profiles registered on it.
    /// </summary>
    public class TrackingComponent : Component
    {
        /// <summary>While set, the game sends no server event.</summary>
        public bool DisableServerTracking { get; set; }

        /// <summary>The server events sent, as (id, values, immediately).</summary>
        public List<(uint Id, object Data, bool Immediately)> ServerEventsSent { get; } = new List<(uint, object, bool)>();

        /// <summary>The profiles registered on the tracking server.</summary>
        public HashSet<ProfileComponent> RegisteredProfiles { get; } = new HashSet<ProfileComponent>();

        /// <summary>Hands the event, named by its id, with the values of data, to the tracking providers.</summary>
        protected void TrackEvent(Enum id, object data)
        {
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent(id.ToString(), Values(data)));
        }

        protected void TrackServerEvent(uint id, object data)
        {
            lock (ServerEventsSent)
                ServerEventsSent.Add((id, data, false));
        }

        protected void TrackServerEventImmediately(uint id, object data, bool wait)
        {
            lock (ServerEventsSent)
                ServerEventsSent.Add((id, data, true));
        }

        protected virtual void RegisterProfileOnServer(ProfileComponent clientProfile)
        {
            RegisteredProfiles.Add(clientProfile);
        }

        protected virtual void UnregisterProfileOnServer(ProfileComponent clientProfile)
        {
            RegisteredProfiles.Remove(clientProfile);
        }

        /// <summary>The readable properties of data (an anonymous object), by name.</summary>
        public static Dictionary<string, object> Values(object data)
        {
            return data?.GetType().GetProperties().ToDictionary(x => x.Name, x => x.GetValue(data)) ?? new Dictionary<string, object>();
        }
    }
}
