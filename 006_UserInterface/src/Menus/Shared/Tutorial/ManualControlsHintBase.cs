/*
 * Hint type with no members of its own; all its behaviour comes from Hint.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class ManualControlsHintBase : Hint
    {
        
    }
}
