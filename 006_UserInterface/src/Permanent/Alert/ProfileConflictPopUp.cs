/*
 * Pop-up, as a PermanentBase element, holding two SavePanel instances, panelFirst and panelSecond,
 * plus a message Textfield and two further Textfields. Show takes ProfileConflictPopUpData. Input
 * uses the same mouse, controller and touch handler set as AlertPopUp, with AddListeners and
 * RemoveListeners as a pair. Unlike AlertPopUp, it has no closeAfterButtonPress flag and no
 * override-close handler.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Permanent.Common;
using UserInterface.Tools;

namespace UserInterface.Permanent.Alert
{
    public class ProfileConflictPopUp : PermanentBase
    {
        public MovieClip background;
        public Textfield messageText;
        public Textfield gameCenterText;
        public Textfield gameCenterID;
        public SavePanel panelFirst;
        public SavePanel panelSecond;

        /// <summary>
        /// Typed as GenericButton, while each SavePanel exposes its accept control as a TabButton.
        /// </summary>
        private GenericButton selectedButton;
        private Action dismissAction;
        private bool loadControls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProfileConflictPopUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(ProfileConflictPopUpData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dismiss()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Hide()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetSize(Stage stage)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveListeners()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSelected(GenericButton button)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MouseInputPerformed(InputEvent inputEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlertPopUp_TouchTap(object sender, TouchEventArgs touchEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HidePopup(object callback)
        {
        }

        /// <summary>
        /// Write-only, like the ControllerInput property on the other pop-ups.
        /// </summary>
        public ControllerInput ControllerInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
