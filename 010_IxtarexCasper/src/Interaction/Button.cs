using System;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Input;

namespace Ixtarex.Casper.Interaction
{
    /// <summary>
    /// <para>
    /// A clickable button.
    /// </para>
    /// <para>
    /// Buttons are movie clips that search for frame labels
    /// with certain names, to go to them to show a certain button state.
    /// </para>
    /// <para>
    /// Those states are <see cref="StateNormal" />, <see cref="StatePressed" />,
    /// <see cref="StateSelected" />, <see cref="StateHovered" />
    /// and <see cref="StateDisabled" />.
    /// If no frame label with that name is present, the previously
    /// valid state will stay. State "normal" must be present in any case.
    /// </para>
    /// </summary>
    public partial class Button : MovieClip
    {
        /// <summary>
        /// State name of the normal button state.
        /// </summary>
        public const string StateNormal = "normal";

        /// <summary>
        /// State name of the pressed button state.
        /// </summary>
        public const string StatePressed = "pressed";

        /// <summary>
        /// State name of the selected button state.
        /// </summary>
        public const string StateSelected = "selected";

        /// <summary>
        /// State name of the mouse hovered button state.
        /// </summary>
        public const string StateHovered = "hovered";

        /// <summary>
        /// State name of the disabled button state.
        /// </summary>
        public const string StateDisabled = "disabled";

        /// <summary>The moments of a touch that a button's action can be set for.</summary>
        public enum PointerEvents
        {
            POINTER_START,
            POINTER_END,
        }

        /// <summary>
        /// Only the touch that pressed the button can release it.
        /// </summary>
        private int _touchId;
        private bool _listenForRelease;
        private bool _selected;
        private string _state;

        public Button()
        {
            AddEventListener<Event>(Event.AddedToStage, OnAddedToStage);
            AddEventListener<Event>(Event.RemovedFromStage, OnRemovedFromStage);
        }

        /// <summary>
        /// Whether the button is pressed down.
        /// </summary>
        public bool Pressed { get; private set; }

        /// <summary>
        /// Whether the button is selected.
        /// This will make it show up in the
        /// <see cref="StateSelected"/> state.
        /// </summary>
        public virtual bool Selected
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;

                _selected = value;
                // While disabled, the current state is re-applied, so the disabled frame stays and
                // only the flag changes.
                State = Enabled ? (Selected ? StateSelected : StateNormal) : _state;
            }
        }

        /// <summary>
        /// Whether the button is enabled. Disabled buttons
        /// can't be clicked and will show the
        /// <see cref="StateDisabled"/> state.
        /// </summary>
        public virtual bool Enabled
        {
            get => TouchEnabled;
            set
            {
                // Continues when the value changes. It also continues when the button is set to
                // disabled again while still pressed, which clears Pressed.
                if ((TouchEnabled == value)
                    && ((Pressed == false)
                        || (value && Pressed)))
                    return;

                TouchEnabled = value;
                Pressed = false;
                State = value ? (Selected ? StateSelected : StateNormal) : StateDisabled;
            }
        }

        /// <summary>
        /// The current button state.
        /// </summary>
        public virtual string State
        {
            get => _state;
            set
            {
                // Does nothing if the flag is unchanged. Changing it also drops any press in
                // progress.
                void SetClickable(bool clickable)
                {
                    if (TouchEnabled == clickable)
                        return;

                    TouchEnabled = clickable;
                    Pressed = false;
                }

                switch (value)
                {
                    // Unknown state names show the normal frame.
                    default:
                        State = StateNormal;
                        break;

                    case StateHovered:
                        // When a frame label is missing, the state falls back to normal. The
                        // recursive call runs first, then this setter stores the requested name.
                        if (FrameLabels[StateHovered] != null)
                        {
                            // Showing the hovered frame keeps touch input on.
                            SetClickable(true);
                            GotoAndStop(StateHovered);
                        }
                        else
                        {
                            State = StateNormal;
                        }

                        break;

                    case StatePressed:
                        if (FrameLabels[StatePressed] != null)
                        {
                            // The pressed frame shows only while Pressed is true. The state is
                            // recorded as pressed either way.
                            GotoAndStop(Pressed ? StatePressed : StateNormal);
                        }
                        else
                        {
                            // Without a pressed frame, a selected button shows hovered and any
                            // other button shows normal.
                            State = Selected ? StateHovered : StateNormal;
                        }

                        _state = StatePressed;
                        break;

                    case StateDisabled:
                        if (FrameLabels[StateDisabled] != null)
                        {
                            SetClickable(false);
                            GotoAndStop(StateDisabled);
                        }
                        else
                        {
                            State = StateNormal;
                        }

                        break;

                    case StateSelected:
                        if (FrameLabels[StateSelected] != null)
                        {
                            GotoAndStop(StateSelected);
                        }
                        else
                        {
                            State = StateNormal;
                        }

                        break;

                    case StateNormal:
                        // The normal state has no fallback, so its frame label is expected to
                        // exist.
                        if (FrameLabels[StateNormal] != null)
                        {
                            GotoAndStop(StateNormal);
                        }

                        break;
                }

                // State reports the requested name even when a fallback frame is being shown.
                _state = value;
            }
        }

        protected virtual void OnAddedToStage(object sender, EventArgs e)
        {
            // Touch listeners are attached only while on stage and detached when the button leaves
            // it.
            AddEventListener<TouchEventArgs>(TouchEvent.TouchDown, OnMouseDown);
            AddEventListener<TouchEventArgs>(TouchEvent.TouchUp, OnMouseRelease);
            AddEventListener<TouchEventArgs>(TouchEvent.TouchCancelled, OnMouseRelease);
        }

        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
            RemoveEventListeners(TouchEvent.TouchDown);
            RemoveEventListeners(TouchEvent.TouchUp);
            RemoveEventListeners(TouchEvent.TouchCancelled);
        }

        private void OnMouseDown(object sender, TouchEventArgs e)
        {
            // A second touch is ignored while the button is already held.
            if (Pressed)
                return;

            Pressed = true;
            _listenForRelease = true;
            _touchId = e.TouchPointID;
            State = StatePressed;
        }

        private void OnMouseRelease(object sender = null, TouchEventArgs e = null)
        {
            // A release counts only if a press is pending and comes from the same touch ID. A call
            // with no event arguments skips the ID check. A cancelled touch takes this path too.
            if (!_listenForRelease || ((e != null) && (_touchId != e.TouchPointID)))
                return;

            _listenForRelease = false;
            Pressed = false;
            State = Selected ? StateSelected : StateNormal;
        }
    }
}
