using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Quest
{
    /// <summary>The layer a clip is laid out as when the stage is resized.</summary>
    public enum MenuType
    {
        BACKGROUND,
        FOOTER,
    }

    /// <summary>Places the quest screens' clips on the stage by an anchor (0..1 of the stage's size).</summary>
    public class ResizeHandler
    {
        /// <summary>Puts the clip at the anchor point of the stage (a background fills from there; a footer keeps
        /// topMargin + topOffset below its anchor).</summary>
        public static void Register(DisplayObject clip, Vector2 anchor, MenuType type, float topMargin = 0, float topOffset = 0)
        {
            if (clip == null)
                return;
            clip.X = anchor.X * Stage.StageWidth;
            clip.Y = anchor.Y * Stage.StageHeight + (type == MenuType.FOOTER ? topMargin + topOffset : 0);
        }
    }
}
