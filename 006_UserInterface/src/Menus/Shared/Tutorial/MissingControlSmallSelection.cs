/*
 * Small selection clip with no members of its own, built on MissingControlSelectionBase.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    public class MissingControlSmallSelection : MissingControlSelectionBase
    {
    }
}
