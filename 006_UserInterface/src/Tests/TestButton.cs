/*
 * SimpleControllerButton subclass whose four touch handlers each stop the event they receive at
 * once.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using Ixtarex.Aspects;

namespace UserInterface.Tests
{
    public class TestButton : SimpleControllerButton, IFastAccess
    {
        public TestButton()
        {
        }
        
        /// <summary>
        /// In the Flash event model this API mirrors, StopImmediatePropagation skips the remaining
        /// listeners on this object and every later node. The same call in all four handlers keeps
        /// begin, move, end and tap from reaching containers behind the button.
        /// </summary>
        void TestButton_TouchBegin(object sender, TouchEventArgs touchEvent)
        {
            touchEvent.StopImmediatePropagation();
        }

        void TestButton_TouchEnd(object sender, TouchEventArgs touchEvent)
        {
            touchEvent.StopImmediatePropagation();
        }

        void TestButton_TouchMove(object sender, TouchEventArgs touchEvent)
        {
            touchEvent.StopImmediatePropagation();
        }

        void TestButton_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            touchEvent.StopImmediatePropagation();
        }
    }
}
