using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Quest
{
    /// <summary>A library symbol's clip as Game.GetAsset gives it.</summary>
    public class MovieClipX : MovieClip
    {
    }
}
