using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Buttons
{
    /// <summary>Makes the clips of the cached art by linkage name.</summary>
    public class CacheAssetDataManager
    {
        /// <summary>A new clip of the symbol of that linkage name (the art is missing: a blank clip of that name); frame
        /// is the frame it starts at.</summary>
        public MovieClip CreateMovieClip(string linkage, int frame)
        {
            MovieClip clip = linkage == "container_updateNeededContainer" ? new AppstoreWarningMessage() : new MovieClip();
            clip.Name = linkage;
            clip.GotoAndStop(frame);
            return clip;
        }

        public static UserInterface.Menus.Shared.Buttons.CacheAssetDataManager Instance { get; set; } = new CacheAssetDataManager();
    }
}
