/*
 * Groups a thumbnail, upgraded text, count text and a bottom fill clip as named children of one
 * movie clip.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.ChestContents
{
    public class LevelUpProgress : MovieClip
    {
        public IconThumbnail itemThumbnail;

        public UpgradedText txtUpgraded;

        public CardCountText count;

        public MovieClip bottomFill;
    }
}
