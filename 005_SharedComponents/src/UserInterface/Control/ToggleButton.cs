using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Logs;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class of a special button which has two states - it triggers actions on pressing it but also maintains its visual state. Used for Casper implementation
    /// </summary>
    public class ToggleButton : Button
    {
        /// <summary>
        /// Delegate for storing states of pressing the button - true and false / 1 and 0
        /// </summary>
        /// <param name="sender">The button that calls the change</param>
        /// <param name="value">The changed value</param>
        public delegate void ChangedHandler(ToggleButton sender, bool value);
        /// <summary>
        /// Function storing the callback for button press
        /// </summary>
        public event ChangedHandler Changed;

        /// <summary>
        /// Init function. the instance is created and is set for processing input
        /// </summary>
        protected override void OnAddedToStage(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Destroys the instance of this button
        /// </summary>
        protected override void OnRemovedFromStage(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Auxiliar function for changing the button's state
        /// </summary>
        private void ToggleSelected(object sender, TouchEventArgs e)
        {
         
        }

        /// <summary>
        /// The constructor only runs the base constructor and logs. Hooking up input is left to the
        /// stage callbacks, and Changed has no subscriber until a caller adds one.
        /// </summary>
        public ToggleButton() : base()
        {
            // Logged under the UI tag like the other control constructors, so controls created
            // from the timeline can be traced.
            Log.Info(LogTag.UI, "ToggleButton constructor ");
        }
    }
}
