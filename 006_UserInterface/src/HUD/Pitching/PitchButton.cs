/*
 * Models the pitch button as a MovieClip that reports activity through four events: a press
 * carrying whether the user caused it, a next pitch change, a previous pitch change, and a
 * sub-menu opening. PressButton, ChangePitchPrev, ChangePitchNext and OpenSubstituteMenu sit
 * beside Lock, Show, Hide, Reset and SetState. SetState takes the same PitchControlsState type
 * that PitchControls keeps as its current state. AddListeners, RemoveListeners and a touch-begin
 * handler are its private input wiring.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class PitchButton : MovieClip, IFastAccess
    {
        /// <summary>
        /// String constants naming two timeline frames; as consts their values are compiled into
        /// each place that uses them.
        /// </summary>
        private const string SMALL_TOUCH_AREA_FRAME = "smallTouchArea";
        private const string BIG_TOUCH_AREA_FRAME = "bigTouchArea";
        private bool isLocked;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;
        /// <summary>
        /// The bool separates a press made by a user touch from one raised by code;
        /// PitchControls.PitchButton_ButtonPressed has this same signature.
        /// </summary>
        public delegate void ButtonPressedDelegate(bool isUserTriggered);

        public event ButtonPressedDelegate ButtonPressed;

        public delegate void PitchChangedNextDelegate();

        /// <summary>
        /// Parameterless like PitchChangedPrev, so a handler learns only the direction of the
        /// change and gets no pitch data.
        /// </summary>
        public event PitchChangedNextDelegate PitchChangedNext;

        public delegate void PitchChangedPrevDelegate();

        public event PitchChangedPrevDelegate PitchChangedPrev;

        public delegate void OpenSubMenuDelegate();

        /// <summary>
        /// Uses a parameterless delegate, the same shape as PitchControls.SubMenuOpenedDelegate and
        /// PitchControls.PitchButton_OpenSubMenu.
        /// </summary>
        public event OpenSubMenuDelegate SubMenuOpened;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchButton()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PressButton()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangePitchPrev()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangePitchNext()
        {
        }

        //reset this
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
        }

        //Set the lock
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock(bool value)
        {
        }

        //Show the button
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
        }

        //Hide the button
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide()
        {
        }

        /// <summary>
        /// Takes the same PitchControlsState type that PitchControls stores in currentState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetState(PitchControlsState state)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenSubstituteMenu()
        {
        }


        /// <summary>
        /// Counterpart of RemoveListeners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
        }
        /// <summary>
        /// Follows the sender plus TouchEventArgs handler shape, so it can be attached to a
        /// touch-begin event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PitchButton_TouchBegin(object sender, TouchEventArgs touchEvent)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
