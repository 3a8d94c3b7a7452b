namespace UserInterface.Menus.Quest
{
    partial class QuestMenu
    {
        public void OnBlockInput(bool value0)
        {
        }

        private System.Action<Ixtarex.Engine.Gamepad.InputSource, Ixtarex.Engine.InputManager.InputEventType, object> controllerHandler;

        /// <summary>The handler of the gamepad's input while the screen shows (exclusive: the only one).</summary>
        public void SetControllerHandler(System.Action<Ixtarex.Engine.Gamepad.InputSource, Ixtarex.Engine.InputManager.InputEventType, object> handler, bool exclusive)
        {
            controllerHandler = handler;
        }
    }
}
