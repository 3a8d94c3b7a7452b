using System;

namespace SharedComponents
{
    /// <summary>Notices every menu listens to: the database reloaded, the subscription changed.</summary>
    public static class Resource
    {
        public static EventHandler OnDatabaseReload;
        public static EventHandler OnSubscriptionUpdated;
    }
}
