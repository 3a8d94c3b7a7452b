/*
 * A run-all forward button that takes all its behavior from ManualRunAllButtonBase.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualRunAllButton : ManualRunAllButtonBase
    {
    
    }
}
