/*
 * Declares StrategyOption as an AnimatedTabButton subclass with no members of its own, so it
 * behaves as its base but has a distinct type.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Engine.Assets.Sounds;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Strategy
{
    public class StrategyOption : AnimatedTabButton
    {
    }
}
