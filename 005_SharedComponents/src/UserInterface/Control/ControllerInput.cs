using Ixtarex.Engine;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Logs;
using Ixtarex.Templates;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Overlay;
using SharedComponents.UserInterface.Popups;
using System.Collections.Generic;
using System;

namespace SharedComponents.UserInterface.Control
{
    /// <summary>
    /// Class providing a common ground to switch between UI inputs (mouse/keyboard/touch and gamepad)
    /// </summary>
    public partial class ControllerInput : IDisposable
    {
        /// <summary>
        /// Delegate for changing the selected UI item
        /// </summary>
        /// <param name="what">The new UI item</param>
        public delegate void SelectionDelegate(IInteractiveControl what);

        /// <summary>
        /// Delegate for handling any kind of input
        /// </summary>
        /// <param name="inputSource">The editor-defined source of the event: mouse/keyboard/gamepad/touch etc</param>
        /// <param name="type">The type of the event: click/move/hold/release</param>
        /// <param name="isDuplicate">True if an input has the same result as another input</param>
        public delegate void ControllerInputDelegate(InputSource inputSource, InputEventType type, bool isDuplicate);

        /// <summary>
        /// Fired when the selected control changes
        /// </summary>
        public event SelectionDelegate SelectionChanged;

        /// <summary>
        /// Performs a selection based on a controller input
        /// </summary>
        /// <param name="what">The targeted UI item</param>
        public void PerformSelectionWithController(IInteractiveControl what)
        {
            // The tutorial sees the target before the selection changes, so a highlight step can
            // react to a control picked with the gamepad.
            if (SharedComponents.Framework.TutorialManager.instance.OngoingTutorial)
            {
                SharedComponents.Framework.TutorialManager.instance.HandleHighlightStarterEvent(what);
            }
            
            // SetSelected must run first. The click below goes to selectedInteractiveControl, not
            // directly to what, so it depends on SetSelected having just stored the target.
            SetSelected(what);
            selectedInteractiveControl.ProcessInput(InputSource.GAMEPAD, InputEventType.CLICK);
            Log.Info(LogTag.INPUT, "PerformSelectionWithController " + InputSource.GAMEPAD + ":" + InputEventType.CLICK);

        }

        /// <summary>
        /// Fired when a controller button/direction/mouse is pressed
        /// </summary>
        public event ControllerInputDelegate ControllerInputPerformed;


        /// <summary>
        /// Performs an input based on a controller input
        /// </summary>
        /// <param name="inputSource">The source of the controller input</param>
        /// <param name="type">The type of the controller event</param>
        /// <param name="isDuplicate">True if an input has the same result as another input</param>
        public void PerformControllerInput(InputSource inputSource, InputEventType type, bool isDuplicate = false)
        {
            // The log is written before any listener runs, so it appears even if a listener
            // throws.
            Log.Info(LogTag.INPUT, "PerformControllerInput " + inputSource + ":" + type);

            // With no subscribers the event is null, hence the check. Listeners hear every source
            // and type, including the left click that returns early below.
            if (ControllerInputPerformed != null)
            {
                ControllerInputPerformed(inputSource, type, isDuplicate);
            }

            // A left mouse click goes through the InputManager instead of being simulated as a
            // gamepad button. The return keeps it from also reaching the device remapping below.
            if (InputSource.MOUSE_LEFT == inputSource && InputEventType.CLICK == type)
            {
                // ManualMouseClick should send a MOUSEBUTTONUP too but InputManager receives only one
                InputManager.Instance.ManualMouseClick();
                return;
            }
            // HOLD is forwarded with its original source and is never remapped to a
            // controller-specific source.
            if (InputEventType.HOLD == type)
            {
                InputEvent holdEvent = new InputEvent(inputSource, type);
                InputManager.Instance.TriggerInputEvent(holdEvent);
            }
            else  // For all other inputs, the device is locked
            {
                // This removes as many leading characters from the enum's string form as the
                // decimal digits in GAMEPAD's numeric value. The rest is parsed with int.Parse, so
                // it must contain only digits or a FormatException is thrown. For illustration, a
                // string "1005" with a two-digit GAMEPAD value leaves "05".
                string value = inputSource.ToString().Substring(((int)InputSource.GAMEPAD).ToString().Length);
                // For any controller type other than XboxOne and DualShock4, the source stays
                // plain GAMEPAD and the parsed suffix is not used.
                InputSource customInputSource = InputSource.GAMEPAD;
                if (ControllerType == IOSControllerType.XboxOne)
                {
                    // The source is built by joining digits as text, button number first and then
                    // the controller's enum digits. With "05" and a controller value of 20, this
                    // gives 5 + "20" = "520", so 520. Leading zeros of the suffix are lost in the
                    // first parse.
                    customInputSource = (InputSource)int.Parse(int.Parse(value) + ((int)InputSource.XBOXONE).ToString());
                }
                else if (ControllerType == IOSControllerType.DualShock4)
                {
                    customInputSource = (InputSource)int.Parse(int.Parse(value) + ((int)InputSource.DUALSHOCK4).ToString());
                }

                // Press and release are sent back to back, so each call gives one complete tap and
                // no button is left held.
                GamepadManager.Instance.SimulateButtonPress(customInputSource);
                GamepadManager.Instance.SimulateButtonRelease(customInputSource);
            }
        }

        /// <summary>
        /// Fired when the mouse sends an event (hover/move/click). Mostly used for sound effects
        /// </summary>
        public event MouseInputSentDelegate MouseInputSent;

        /// <summary>
        /// Sends a mouse input event
        /// </summary>
        /// <param name="inputEvent">The mouseEvent that occured</param>
        public void SendMouseInput(InputEvent inputEvent)
        {
            // With no subscribers the event is null, so the event is dropped without an error.
            if (MouseInputSent != null)
            {
                MouseInputSent(inputEvent);
            }
        }

        /// <summary>
        /// Keyboard layout type
        /// </summary>
        public enum KeyboardType
        {
            /// <summary>
            /// QWERTY is the first member, with value 0, so it is what the Keyboard field holds
            /// until set.
            /// </summary>
            QWERTY,
            AZERTY
        }

        /// <summary>
        /// The keyboard layout in use
        /// </summary>
        public KeyboardType Keyboard;

        /// <summary>
        /// True if the keyboard selected area should be dependent of the UI layout, false if main UI area handles it like mouse click
        /// </summary>
        public bool NewControllerFunctionality;

        /// <summary>
        /// False when the input should not be considered/processed
        /// </summary>
        public bool Enabled;

        /// <summary>
        /// True if the globalSelected should also set mouseHoverEvent on it
        /// </summary>
        public bool MouseHoverEnabled;

        /// <summary>
        /// Flag that indicates if there were any keyboard inputs
        /// </summary>
        public bool KeyPressed;

        /// <summary>
        /// Flag that indicates if the highlights should be hidden when the mouse is moved
        /// </summary>
        public bool HideOnMouseMove;

        /// <summary>
        /// Damping limit for the sensor and stick controls
        /// </summary>
        protected float amplitude = 1.3f;

        /// <summary>
        /// Bias for the stick controls
        /// </summary>
        protected float directionalWeight = 0.7f;

        private Ixtarex.Engine.InputManager.InputHook input;
        private List<IInteractiveControl> interactiveControls;
        /// <summary>
        /// This control receives ProcessInput in PerformSelectionWithController.
        /// </summary>
        private IInteractiveControl selectedInteractiveControl;
        private IInteractiveControl savedSelectedInteractiveControl;

        /// <summary>
        /// The SWF stage that was saved on control LOST
        /// </summary>
        public Stage SWFStage;

        /// <summary>
        /// The SWF stage that is saved to load
        /// </summary>
        public Stage SavedSWFStage;

        /// <summary>
        /// Flag set when a controller is connected
        /// </summary>
        public bool ControllerConnected;

        /// <summary>
        /// The type of the controller
        /// </summary>
        public IOSControllerType ControllerType;
        private GamepadButtonInfo savedButtonAnalog;
        private bool analogActionFlag;
        private bool waitToEnableHomeButton;

        /// <summary>
        /// Creates a new ControllerInput object. Calls the default DefaultInit
        /// </summary>
        /// <param name="world">The global world value</param>
        public ControllerInput(World world)
        {
            
        }

        /// <summary>
        /// Used to set default values: axis detection, events
        /// </summary>
        /// <param name="active">Flag to active the controlled object</param>
        public void SetInputState(bool active)
        {
        

            // Hooks are only switched on, never off. Passing false, or having Enabled false,
            // leaves each hook as it was.
            if (active == true && Enabled == true)
            {
                // Keyboard, both mouse buttons and gamepad are hooked together. Touch is not among
                // them.
                input.KeyboardHook = true;
                input.MouseLeftClickHook = true;
                input.MouseRightClickHook = true;
                input.GamepadHook = true;
            }
        }

        /// <summary>
        /// Used for saving the controller inputs object in case of multiple inputs over time
        /// </summary>
        public void SaveControls()
        {
        }

        /// <summary>
        /// Used to load the last saved controller inputs object in case of multiple inputs over time
        /// </summary>
        public void LoadControls()
        {
         
          
        }

        /// <summary>
        /// Resets the details on the current controller inputs object
        /// </summary>
        public void Clear()
        {
        }

        /// <summary>
        /// Removes the input-related Events
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Used for setting the keyboard button layout
        /// </summary>
        /// <param name="keyboardName">The keyboard type</param>
        public void SetKeyboardType(string keyboardName)
        {
     
        }

        /// <summary>
        /// Fills a list with all the interactable objects from a movieclip. Order is based on the children inside the MovieClip
        /// </summary>
        /// <param name="container">The container. Usually represents a stage</param>
        /// <param name="recursiveSearch">Flag to get INSIDE children</param>
        public void RegisterAllInteractiveControls(DisplayObjectContainer container, bool recursiveSearch)
        {
         
        }

        /// <summary>
        /// Enables the module. Inputs can be processed
        /// </summary>
        public void EnableControllerInput()
        {
        
        }

        /// <summary>
        /// Disables the module. Inputs can't be processed. Deselects everything
        /// </summary>
        public void DisableControllerInput()
        {
        
        }

        /// <summary>
        /// Function to deselect everything
        /// </summary>
        public void DeselectAll()
        {
        
        }

        /// <summary>
        /// Sets target interactive control as selected
        /// </summary>
        /// <param name="target">The IInteractive object that is selected</param>
        /// <param name="cleanup">Calls the object's Deselect function. Used on damping for analog input</param>
        public void SetSelected(IInteractiveControl target, bool cleanup = false)
        {
          
        }

        /// <summary>
        /// Callback for player input
        /// </summary>
        /// <param name="inputEvent">The gamepad event that occurred</param>
        private void ProcessGamepadInput(InputEvent inputEvent)
        {
        
        }

        /// <summary>
        /// Callback for checking keyboard input
        /// </summary>
        /// <param name="inputEvent">The input event that occurred</param>
        private void ProcessKeyBoardInput(InputEvent inputEvent)
        {
       
        }

        /// <summary>
        /// Removes the waitToUnlockHomeButton flag and calls the EnableHomeButton function
        /// </summary>
        private void CheckEnableHomeButton()
        {
       
        }

        /// <summary>
        /// Checks for the position of the analog sticks
        /// </summary>
        /// <param name="sensorEvent">The sensor-based input event</param>
        private void CheckStick(GamepadSensorEvent sensorEvent)
        {
         
        }


        /// <summary>
        /// Function to return the controller inputs to the game's main logic. Only called when the module is active
        /// </summary>
        /// <param name="inputSource">The editor-defined source of the event: mouse/keyboard/gamepad/touch etc</param>
        /// <param name="type">The type of the event: click/move/hold/release</param>
        /// <param name="isDuplicate">True if an input has the same result as another input</param>
        private void ControllerInput_ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        {
      
        }

        /// <summary>
        /// Function that checks the mouse position based on the registered interactive areas
        /// </summary>
        /// <param name="mouseEvent">The input event that occurred</param>
        private void CheckMousePosition(MouseEvent mouseEvent)
        {
           
        }

        /// <summary>
        /// Function that calls itself recursively on all movie clips inside the desired container in order to get any elements of type IInteractiveControl
        /// </summary>
        private void SearchForInteractiveControls(DisplayObjectContainer container, bool recursiveSearch)
        {
           
        }

        /// <summary>
        /// Used to write logs for controller inputs
        /// </summary>
        /// <param name="inputEvent">The input event that occurred</param>
        private void ProcessInputLog(InputEvent inputEvent)
        {
           
        }

        private void ControllerInput_SelectionChanged(IInteractiveControl item)
        {
        }
    }
}
