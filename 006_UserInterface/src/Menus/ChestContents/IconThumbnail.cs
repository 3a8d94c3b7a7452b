/*
 * Wraps a CardIcon clip and halts both it and its rarity background when constructed.
 */
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Shared.Gear;

namespace UserInterface.Menus.ChestContents
{
    public class IconThumbnail : MovieClip
    {
        public CardIcon icon;

        public IconThumbnail()
        {
            icon.Stop();
            icon.rarityBackground.Stop();
        }
    }
}
