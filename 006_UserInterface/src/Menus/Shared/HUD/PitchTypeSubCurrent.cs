/*
 * Declares no members of its own, so all its behaviour comes from PitchTypeStat.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.HUD
{
    public class PitchTypeSubCurrent : PitchTypeStat
    {
    }
}
