using SharedComponents.Localization;
using Ixtarex.Util;
using Ixtarex.Aspects;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Text;
using Event = Ixtarex.EventDispatching.Event;

namespace UserInterface.Menus.Options
{
    /// <summary>
    /// Manual option of the control choice on the settings page, paired with
    /// SettingsAutoControlButton.
    /// </summary>
    public partial class SettingsManualControlButton : SettingsControlButtonBase
    {
    }
}
