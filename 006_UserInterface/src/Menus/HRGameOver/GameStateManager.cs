using System.Collections.Generic;
using UserInterface.Core;

namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The prefabs (screens' scenes) loaded now, the one loaded last, and their unloading.</summary>
    public class GameStateManager
    {
        public HashSet<PrefabNames> PrefabsLoaded { get; } = new HashSet<PrefabNames>();

        public PrefabNames? LoadedPrefab { get; set; }

        /// <param name="unloadAllResources">Also frees what it loaded (the engine's resources; none are kept here).</param>
        public void UnloadPrefab(PrefabNames name, bool unloadAllResources = true)
        {
            PrefabsLoaded.Remove(name);
            if (LoadedPrefab == name)
                LoadedPrefab = null;
        }
    }
}
