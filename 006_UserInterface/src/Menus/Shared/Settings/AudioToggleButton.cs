using DB;
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents;

namespace UserInterface.Menus.Shared.Settings
{
    /// <summary>
    /// Adds nothing and behaves exactly as ToggleButton.
    /// </summary>
    public partial class AudioToggleButton : ToggleButton
    {
    }
}
