using System;

namespace UserInterface.Menus.Shared.Settings
{
    partial class AudioToggleButton
    {
        public void AddListeners()
        {
        }

        public void RemoveListeners()
        {
        }

        public void SetAudioValue(object haptic)
        {
        }

        /// <summary>The clip that plays when the toggle is tapped; it raises STOP_PLAY when its animation stops.</summary>
        public Ixtarex.Engine.UI.Flash.Display.MovieClip BtnOnClick;

        public bool Value { get; set; }
    }
}
