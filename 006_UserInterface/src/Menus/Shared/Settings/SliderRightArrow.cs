/*
 * Right slider arrow; it declares no members and takes all behaviour from SliderArrow.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Settings
{
    public class SliderRightArrow : SliderArrow
    {
     }
}
