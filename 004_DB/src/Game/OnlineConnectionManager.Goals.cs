using System;

namespace Game
{
    /// <summary>The connection manager as the goal manager finds it, and the online game database it reloads.</summary>
    public abstract partial class OnlineConnectionManager
    {
        public static OnlineConnectionManager Instance
        {
            get { return Game.Instance.GetComponent<OnlineConnectionManager>(); }
        }

        public OnlineDatabase Database { get; } = new OnlineDatabase();

        /// <summary>The game database the online service serves; DatabaseReloaded's sender is the online manager.</summary>
        public class OnlineDatabase
        {
            public event EventHandler DatabaseReloaded;
        }
    }

    /// <summary>The baseball online manager: the game database it has loaded.</summary>
    public class BBROnlineManager : OnlineConnectionManager
    {
        public global::DB.Database GameDatabase { get; set; }
    }
}
