/*
 * Alert display, as a PermanentBase element, that keeps AlertMessageData entries in a List
 * alongside one AlertMessage on screen and an InputHook. ShowMessage, Clear and Reload are public.
 * AddInputHook and the write-only ControllerInput property relate to input, and ShowNextMessage
 * takes an AlertMessageBase sender.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using UserInterface.Permanent.Common;

namespace UserInterface.Permanent.Alert
{
    public class AlertMessagesDisplay : PermanentBase
    {
        /// <summary>
        /// A List, unlike the Queue used for achievements, allows reading and removing at any
        /// index, not only at the front.
        /// </summary>
        private readonly List<AlertMessageData> _queue;
        private AlertMessage _currentMessage;
        private InputHook input;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlertMessagesDisplay()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddInputHook()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowMessage(AlertMessageData messageData)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload()
        {
        }

        /// <summary>
        /// The signature matches AlertMessageBase.Handler, so this method can be assigned as a
        /// hide-complete handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNextMessage(AlertMessageBase sender = null)
        {
        }

        public ControllerInput ControllerInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
