// Stand-in: a link of the engine's client component to one kind of server (the level data names them:
// "ts" the transaction server, "quickMatch" the game server, ...): its settings, its connection while
// connected and the room it plays in (a platform room, kept here as an object; stubs/EngineGame/Network/
// Authentication.cs gives it as a Room).
using System;
using Ixtarex.Util;

namespace Ixtarex.Engine
{
    public class ClientLinkSettings
    {
        public ClientComponent.ClientMode ClientMode { get; set; }
        public string Matcher { get; set; }
        public bool StartSynchronizationUponConnection { get; set; }
        public int PingMaxRetries { get; set; } = 3;
        public TimeSpan PingRecurringDelay { get; set; } = TimeSpan.FromSeconds(5);
        public int PingSlowFrameThresholdMilliseconds { get; set; } = 500;
        public TimeSpan ChannelFallbackTimeout { get; set; } = TimeSpan.FromSeconds(5);
        public TimeSpan CustomControlRequestTimeout { get; set; } = TimeSpan.FromSeconds(30);
        public TimeSpan DefaultControlRequestTimeout { get; set; } = TimeSpan.FromSeconds(10);

        public ClientLinkSettings Clone()
        {
            return (ClientLinkSettings)MemberwiseClone();
        }
    }

    public class ClientLink
    {
        public class EventArgs : System.EventArgs
        {
            public EventArgs(ClientLink link) { Link = link; }

            public ClientLink Link { get; }
        }

        /// <summary>Raised on the world when a link's saved settings are put back.</summary>
        public static readonly RoutedEvent<EventArgs> SettingsRestored = new RoutedEvent<EventArgs>();

        /// <summary>Raised on the world when a server refuses the user (a ban).</summary>
        public static readonly RoutedEvent<BannedFrom> UserBanned = new RoutedEvent<BannedFrom>();

        /// <summary>Raised on the world when a server asks for a newer version of the program.</summary>
        public static readonly RoutedEvent<EventArgs> UpgradeRequired = new RoutedEvent<EventArgs>();

        private ClientLinkSettings saved;

        public ClientLink(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public ClientLinkSettings Settings { get; private set; } = new ClientLinkSettings();

        /// <summary>The client's end of the connection, while connected.</summary>
        public Connection Connection { get; internal set; }

        /// <summary>The round-trip time of the action phase's messages, in seconds, as measured (none in this process).</summary>
        public float ActionPhaseRTT { get; set; }

        /// <summary>How many pings were sent again unanswered.</summary>
        public int PingRetryCount { get; set; }

        /// <summary>The server this link goes to, when it was found for it (a discovered game).</summary>
        internal IConnectionAcceptor Target { get; set; }

        /// <summary>The platform room this link plays in (a Room), or null.</summary>
        public object RoomObject { get; set; }

        /// <summary>The platform room of this link's team (a Room), or null.</summary>
        public object TeamRoomObject { get; set; }

        /// <summary>Keeps a copy of the settings, which RestoreSettings puts back.</summary>
        public void SaveSettings()
        {
            saved = Settings.Clone();
        }

        internal void RestoreSettings(World world)
        {
            if (saved == null)
                return;
            Settings = saved.Clone();
            world?.RaiseEvent(SettingsRestored, new EventArgs(this));
        }

        /// <summary>Closes the link's connection.</summary>
        public void Disconnect()
        {
            Connection?.Close();
            Connection = null;
        }
    }

    /// <summary>What a user is banned from: the server that refused it.</summary>
    public class BannedFrom : System.EventArgs
    {
        public BannedFrom(string server) { Server = server; }

        public string Server { get; }
    }
}
