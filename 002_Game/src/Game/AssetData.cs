using System.Collections.Generic;

namespace Game
{
    /// <summary>Features whose content can come as downloadable asset data.</summary>
    public enum DLCFeatureRequirements
    {
        MultipleLanguages,
    }

    /// <summary>
    /// Which downloadable features this build's asset data holds. The game's texts are LocIds read
    /// through Localization in each language it ships, so the languages feature is implemented.
    /// </summary>
    public static class AssetData
    {
        private static readonly HashSet<DLCFeatureRequirements> Implemented = new HashSet<DLCFeatureRequirements>
        {
            DLCFeatureRequirements.MultipleLanguages,
        };

        public static bool IsDLCImplemented(DLCFeatureRequirements feature)
        {
            return Implemented.Contains(feature);
        }
    }
}
