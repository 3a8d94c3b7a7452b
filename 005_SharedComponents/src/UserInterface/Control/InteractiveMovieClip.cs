using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using System;
using System.Collections.Generic;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class that registers keyboard and gamepad inputs
    /// </summary>
    public class InteractiveMovieClip : MovieClip
    {
        /// <summary>
        /// Entry point for captured events. Contains keyboard, mouse and gesture inputs
        /// </summary>
        private InputHook inputDetector;
        /// <summary>
        /// Keys that have a designated reaction for press event
        /// </summary>
        private Dictionary<Key, Action> keysMappedPressed;
        /// <summary>
        /// Keys that have a designated reaction for release event
        /// </summary>
        private Dictionary<Key, Action> keysMappedReleased;

        /// <summary>
        /// Function for freeing CSharp memory
        /// </summary>
        public override void Dispose()
        {
      
        }

        /// <summary>
        /// Function for setting the input detectors
        /// </summary>
        public void EnableGestures()
        {
         
        }

        /// <summary>
        /// Function for setting keys which are designated a certain callback for pressed event
        /// </summary>
        /// <param name="key">The key that was pressed</param>
        /// <param name="action">The function associated to this key press</param>
        public void SetKey(Key key, Action action)
        {
        
        }

        /// <summary>
        /// Function for setting keys which are designated a certain callback for release event
        /// </summary>
        /// <param name="key">The key that was released</param>
        /// <param name="action">The function associated to this key release</param>
        public void SetKeyReleased(Key key, Action action)
        {
          
        }


        /// <summary>
        /// Function to add this object to the input detectors
        /// </summary>
        private void AddListeners()
        {
         
        }

        /// <summary>
        /// Function to start the destructor process
        /// </summary>
        private void InteractiveMovieClip_RemovedFromStage(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// RemoveListeners is the counterpart of AddListeners, which adds this clip to the input
        /// detectors. Keep the two in step so the press and release callbacks in the key maps are
        /// not left attached to the detector after the clip is taken down.
        /// </summary>
        private void RemoveListeners()
        {
        }
    }
}
