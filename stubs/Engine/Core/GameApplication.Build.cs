// Stand-in: what the engine's application knows of the build: the game's client id on the online
// platform, its version, and the profile selector (the path of the game's fields in a player's
// stored profile). The host sets them; the version defaults to the program's assembly version.
using System.Reflection;

namespace Ixtarex.Engine
{
    public partial class GameApplication
    {
        public string ClientId { get; set; }

        public string Version { get; set; } = (Assembly.GetEntryAssembly() ?? typeof(GameApplication).Assembly).GetName().Version?.ToString() ?? "0.0.0.0";

        public string GameProfileSelector { get; set; } = "game";
    }
}
