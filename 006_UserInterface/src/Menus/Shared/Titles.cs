using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    /// <summary>
    /// Both titles add only a distinct type over AdjustableLabel, with no extra behaviour.
    /// </summary>
    public partial class MenuTitle : AdjustableLabel
    {
    }

    public partial class MenuSubtitle : AdjustableLabel
    {
    }
}
