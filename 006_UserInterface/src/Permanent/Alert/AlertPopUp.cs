/*
 * Modal pop-up and its settings. AlertPopUpData carries the message, a confirm label and Action,
 * an optional refuse label and Action, and two close flags. AlertPopUp, a PermanentBase element,
 * has a confirm TabButton, accept and refuse LongTabButtons, an icon clip and two text layouts. It
 * has separate handlers for mouse, controller and touch input, an AddListeners/RemoveListeners
 * pair and a handler for an override-close game event.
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
    public class AlertPopUpData
    {
        public string MessageText;
        public string ButtonLabel;
        public Action Callback;
        public string RefuseButtonLabel;
        public Action RefuseCallback;
        public bool closeAfterButtonPress;
        public bool OverrideClose;

        /// <summary>
        /// Callback comes before ButtonLabel here, unlike the field order. A parameter that shares
        /// a field's name hides that field inside the body, so the field is reached only as
        /// this.Name. When left out, the refuse label and Action default to null,
        /// closeAfterButtonPress to true and overrideClose to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlertPopUpData(string MessageText, Action Callback, string ButtonLabel, Action RefuseCallback = null, string RefuseButtonLabel = null, bool closeAfterButtonPress = true,bool overrideClose = false)
        {
        }
    }

    public class AlertPopUp : PermanentBase
    {
        public MovieClip background;
        public Textfield messageText;
        public TabButton confirmButton;
        public LongTabButton acceptButton;
        public LongTabButton refuseButton;
        public MovieClip icon;

        private const string ICON_WIFI = "iconConnection";
        private const string ICON_EXCLAIM = "iconExclaim";

        private GenericButton selectedButton;
        private Action dismissAction;
        private bool loadControls;
        private bool closeAfterButtonPress;
        /// <summary>
        /// Each X value is minus half of its width, which centres the field on the origin: 780 wide
        /// spans -390 to +390, and 700 wide spans -350 to +350.
        /// </summary>
        private const int LONG_TEXT_WIDTH = 780;
        private const int LONG_TEXT_X = -390;
        private const int LONG_TEXT_LENGTH = 150;
        private const int TEXT_WIDTH = 700;
        private const int TEXT_X = -350;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlertPopUp()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(AlertPopUpData data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowBlocker(string message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dismiss()
        {
        }

        /// <summary>
        /// Overrides PermanentBase's Hide. SetSize below likewise overrides the base version and
        /// takes the Stage.
        /// </summary>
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

        /// <summary>
        /// Takes object rather than Action, so an argument of any type can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HidePopup(object callback)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUIPopUpOverrideCloseEvent(Game.GameEvent gameEvent, Game.SharedObjectId sender, Game.GameEventArgs args)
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
