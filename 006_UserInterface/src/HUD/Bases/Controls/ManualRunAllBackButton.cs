/*
 * A run-all back button that takes all its behavior from ManualRunAllButtonBase.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualRunAllBackButton : ManualRunAllButtonBase
    {
    
    }
}
