/*
 * Wraps touch event data, built only by an explicit cast from TouchEventArgs.
 */
using UserInterface.HUD.Bases;

namespace UserInterface.HUD
{
    public class Touch
    {
        /// <summary>The touch event's data.</summary>
        public Ixtarex.Engine.UI.Flash.Display.TouchEventArgs Args { get; private set; }

        public static explicit operator Touch(Ixtarex.Engine.UI.Flash.Display.TouchEventArgs args)
        {
            // Args has a private setter, so only this cast sets it; null args give a Touch with
            // null Args.
            return new Touch { Args = args };
        }

        public static void SetTouchDelegateDownButtonCallback(int value0, MiniMap value1)
        {
        }
    }
}
