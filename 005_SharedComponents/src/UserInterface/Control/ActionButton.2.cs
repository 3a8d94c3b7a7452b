using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// This button has a single action that is set on the click event
    /// </summary>
    public class ActionButton : MovieClip
    {
        private Action action;

        public ActionButton()
        {
            Init();
        }

        public ActionButton(Action action)
        {
            SetAction(action);
            Init();
        }

        /// <summary>
        /// Replaces any earlier action rather than adding to it.
        /// </summary>
        [FastAccessByString]
        public void SetAction(Action action) => this.action = action;

        private void Init() => TouchTap += FunctionalButton_TouchTap;

        private void FunctionalButton_TouchTap(object sender, TouchEventArgs touchEvent)
        {
            // The action is null until one is set, so a tap before that does nothing.
            action?.Invoke();
        }
    }
}
