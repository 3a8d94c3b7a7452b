using System;

namespace Game
{
    /// <summary>
    /// A profile saved by a game of newer features than the server's: the server cannot read it.
    /// </summary>
    public class ClientGameVersionIsGreaterThanServerGameVersionException : Exception
    {
        public ClientGameVersionIsGreaterThanServerGameVersionException(string message, GameVersion clientVersion, GameVersion serverVersion) : base(message)
        {
            ClientVersion = clientVersion;
            ServerVersion = serverVersion;
        }

        public GameVersion ClientVersion { get; }

        public GameVersion ServerVersion { get; }
    }
}
