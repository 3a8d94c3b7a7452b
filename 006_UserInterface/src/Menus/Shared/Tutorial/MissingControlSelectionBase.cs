/*
 * Common MovieClip base for the selection clips; it adds no members itself.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class MissingControlSelectionBase : MovieClip
    {
        
    }
}
