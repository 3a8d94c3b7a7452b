/*
 * Abstract base for toggleable debug overlays bound to a SWF component. The constructor subscribes
 * Init to the engine's interpreter-created event. Init resolves the SWF component and may enable
 * mouse input on its root container. It binds the toggle key and tap sequence to ReceivedKey on
 * the scene's KeyListener and adds a stage mouse-down handler when touch was enabled. It shows the
 * overlay when EnabledOnStart was set. Subclasses supply SetVisibility, which the Visible setter
 * calls on each real change. The two static fields are shared by every subclass.
 */
using Ixtarex.Casper.Input;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using System;

namespace SharedComponents.UserInterface.Diagnostics
{
    [KeepInHeadlessModeAttribute(false)]
    public abstract partial class DebugComponent : Component, IDisposable
    {
        /// <summary>
        /// Static, so the value set through EnabledOnStart is read by the Init of every
        /// DebugComponent subclass instance.
        /// </summary>
        private static bool _enableOnStart;
        /// <summary>
        /// Shared by all subclasses; ControlPanel.AttachTo and WorldExplorer.AttachTo create it on
        /// first use, and both push their menus onto it.
        /// </summary>
        private static MenuStack _menuStack;

        private SWFComponent _swfComponent;

        private Key _toggleKey;
        private string _toggleSequence;
        private bool _touchEnabled;
        private bool _visible;

        public static bool EnabledOnStart
        {
            set { _enableOnStart = value; }
        }

        public static MenuStack MenuStack
        {
            get { return _menuStack; }
            internal set { _menuStack = value; }
        }

        /// <summary>
        /// Key to toggle visibility.
        /// </summary>
        public Key ToggleKey
        {
            get { return _toggleKey; }
            set { _toggleKey = value; }
        }

        /// <summary>
        /// Input sequence to toggle visibility.
        /// </summary>
        public string ToggleTapSequence
        {
            get { return _toggleSequence; }
            set { _toggleSequence = value; }
        }

        /// <summary>
        /// Is visible by default on creation.
        /// </summary>
        public bool VisibleOnStart
        {
            // Goes straight through the Visible setter, so SetVisibility runs at once with
            // whatever SwfComponent holds at that moment.
            set { Visible = value; }
        }

        public virtual bool Visible
        {
            get { return _visible; }
            set
            {
                // SetVisibility runs before _visible is stored, and setting the current value
                // again does nothing, so a second hide from Dispose is a no-op.
                if (_visible != value)
                {
                    SetVisibility(value);
                    _visible = value;
                }
            }
        }

        protected SWFComponent SwfComponent
        {
            get { return _swfComponent; }
            private set { _swfComponent = value; }
        }

        protected abstract void SetVisibility(bool value);

        /// <summary>
        /// Destroy managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Destroy all resources.
        /// </summary>
        /// <param name="includeManagedResources"> True to destroy managed resources. </param>
        protected virtual void Dispose(bool includeManagedResources)
        {
            if (includeManagedResources)
            {
                // Hiding is skipped when Init never found a SWF component.
                if (_swfComponent != null)
                {
                    Visible = false;
                }
            }
        }

        protected virtual void Init(object sender = null, EventArgs e = null)
        {
            KeyListener keyListener = SceneObject.current.GetComponent<KeyListener>();
            TouchInputComponent touchComponent = null;

            // Resolved once. A component that is not the display root uses the object named
            // UI_MAIN_DOCUMENT_OBJECT. If none is found, SwfComponent stays null and the rest of
            // Init is skipped.
            if (SwfComponent == null)
            {
                //if our root container isn't our sceneobject let's attach the level0 swfcomponent
                if (gameObject.transform.displayRoot.gameObject != gameObject)
                {
                    SwfComponent = GameObject.Find("UI_MAIN_DOCUMENT_OBJECT")?.GetComponent<SWFComponent>();
                }
                else
                {
                    SwfComponent = GetComponent<SWFComponent>();
                }
            }

            if (SwfComponent != null)
            {
                if (_enableOnStart)
                {
                    SwfComponent.RootContainer.mouseEnabled = true;
                    SwfComponent.RootContainer.mouseChildren = true;

                    touchComponent = null;
                    touchComponent = GetComponent<TouchInputComponent>();

                    if (touchComponent != null)
                    {
                        touchComponent.canListenAll = true;
                    }

                    _touchEnabled = true;
                }

                if (keyListener != null)
                {
                    // Binding a toggle key also enables mouse input on the root container and
                    // canListenAll on the touch component, unless EnabledOnStart already did so.
                    if (_toggleKey != Key.VOID)
                    {
                        keyListener.AddOnKeyDown(_toggleKey, ReceivedKey);

                        if (!_touchEnabled)
                        {
                            SwfComponent.RootContainer.mouseEnabled = true;
                            SwfComponent.RootContainer.mouseChildren = true;

                            touchComponent = null;
                            touchComponent = GetComponent<TouchInputComponent>();

                            if (touchComponent != null)
                            {
                                touchComponent.canListenAll = true;
                            }

                            _touchEnabled = true;
                        }
                    }

                    if (!String.IsNullOrEmpty(_toggleSequence))
                    {
                        keyListener.AddOnTapSequence(_toggleSequence, ReceivedKey);
                    }
                }

                // The stage mouse-down handler is added only when one of the two branches above
                // enabled touch.
                if (_touchEnabled)
                {
                    SwfComponent.MovieClip.stage.addEventListener(MouseEvent.MOUSE_DOWN, OnMouseDown);
                }

                // With EnabledOnStart, ReceivedKey also receives every InputManager key-down, and
                // the overlay is shown at once.
                if (_enableOnStart)
                {
                    InputManager.OnKeyDown += new InputManager.delKeyEvent(ReceivedKey);

                    Visible = true;
                }
            }
        }

        /// <summary>
        /// Create and initialize the debug component.
        /// </summary>
        protected DebugComponent()
        {
            // Init runs from the interpreter-created event rather than here, so toggle settings
            // assigned after construction are seen by it.
            Engine.EventSink.engineEvents.AddOnInterpreterCreatedListener(Init, true);
        }
    }
}
