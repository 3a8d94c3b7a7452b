// Stand-in: whether a world is the server's end. The code asks it in two forms, World.IsServer()
// and World.IsServer as a yes/no/unknown value (== true, == false, HasValue, Value); the property is a
// query that answers both: calling it says whether the world is known to be the server.
namespace Ixtarex.Engine
{
    public delegate bool ServerQuery();

    public partial class World
    {
        private bool? isServerKnown;

        /// <summary>Whether this world is the server's end (unknown until set).</summary>
        public ServerQuery IsServer
        {
            get { return IsKnownServer; }
        }

        private bool IsKnownServer()
        {
            return isServerKnown == true;
        }

        internal bool? IsServerKnown
        {
            get { return isServerKnown; }
        }
    }

    public static class ServerQueryExtensions
    {
        extension(ServerQuery query)
        {
            /// <summary>Whether it is known if the world is the server's end.</summary>
            public bool HasValue => query?.Target is World w && w.IsServerKnown.HasValue;

            public bool Value => query();

            public static bool operator ==(ServerQuery q, bool value) => q.HasValue && q() == value;

            public static bool operator !=(ServerQuery q, bool value) => !(q == value);
        }
    }
}
