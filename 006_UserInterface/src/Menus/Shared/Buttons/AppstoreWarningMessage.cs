using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Buttons
{
    /// <summary>The clip of the notice that the app needs an update.</summary>
    public class AppstoreWarningMessage : MovieClip
    {
    }
}
