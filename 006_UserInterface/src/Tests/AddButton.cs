/*
 * Button type behind MainTest's addButton field; its constructor and Start method have empty
 * bodies.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Control;
using Ixtarex.Aspects;

namespace UserInterface.Tests
{
    public class AddButton : SimpleControllerButton, IFastAccess
    {
        public AddButton()
        {
        }

        public void Start()
        {
        }
    }
}
