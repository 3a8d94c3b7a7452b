using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface
{
    /// <summary>The named child the emote popups read on a plain movie clip.</summary>
    public static class EmoteDisplayExtensions
    {
        extension(MovieClip clip)
        {
            /// <summary>The clip's child named "label", or null.</summary>
            public DisplayObject label => clip.GetChildByName("label");
        }
    }
}
