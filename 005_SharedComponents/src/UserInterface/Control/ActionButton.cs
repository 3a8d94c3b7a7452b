using Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Engine.LevelSystem;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Logs;
using SharedComponents.Framework.Audio.Music;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class for storing interaction with buttons during the gameplay
    /// </summary>
    public class ActionButton : MovieClip
    {
        /// <summary>
        /// The function to be triggered on button touch
        /// </summary>
        private Action action;

        /// <summary>
        /// With this constructor action stays null until SetAction is called.
        /// </summary>
        public ActionButton() : base()
        {
            Log.Info(LogTag.UI, "ActionButton constructor ");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="action">The function to be triggered on button touch</param>
        public ActionButton(Action action) : base()
        {
            Log.Info(LogTag.UI, "ActionButton constructor ");
            // This stores the callback run on touch. A null action leaves the button with nothing
            // to run.
            this.action = action;
        }

        /// <summary>
        /// Sets the button function
        /// </summary>
        /// <param name="action">The function to be triggered on button touch</param>
        public void SetAction(Action action)
        {
            // This replaces any action given earlier, including one from the constructor.
            this.action = action;
        }

        /// <summary>
        /// Function to connect the button to the inputs
        /// </summary>
        private void Init()
        {
           
        }

        /// <summary>
        /// Function to trigger the registered button function
        /// </summary>
        private void FunctionalButton_TouchTap(object sender, TouchEventArgs touchEvent)
        {
          
        }
    }
}
