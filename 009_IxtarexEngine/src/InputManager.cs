using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ixtarex.Templates;
using Ixtarex.Util;
using MonoTouch;

namespace Ixtarex.Engine {

	[DependsOn(typeof(ComponentAssemblies))]
	public class InputManager : ISystem, IDisposable, INativeReference {

		// ENUM
		public enum Key : int {
			/// <summary>
			/// Lies outside the 0x0 to 0x66 range, so no real key can be taken for "none".
			/// </summary>
			NoKey = -1,

			/// <summary>
			/// Key codes run without gaps from 0x0 (Number0) to 0x66 (NumLock), 103 keys in all.
			/// Each value is explicit, so adding a member never renumbers others, but changing one
			/// breaks anything that compares the plain int.
			/// </summary>
			Number0 = 0x0,
			Number1 = 0x1,
			Number2 = 0x2,
			Number3 = 0x3,
			Number4 = 0x4,
			Number5 = 0x5,
			Number6 = 0x6,
			Number7 = 0x7,
			Number8 = 0x8,
			Number9 = 0x9,
			A = 0xA,
			B = 0xB,
			C = 0xC,
			D = 0xD,
			E = 0xE,
			F = 0xF,
			G = 0x10,
			H = 0x11,
			I = 0x12,
			J = 0x13,
			K = 0x14,
			L = 0x15,
			M = 0x16,
			N = 0x17,
			O = 0x18,
			P = 0x19,
			Q = 0x1A,
			R = 0x1B,
			S = 0x1C,
			T = 0x1D,
			U = 0x1E,
			V = 0x1F,
			W = 0x20,
			X = 0x21,
			Y = 0x22,
			Z = 0x23,

			Up = 0x24,
			Right = 0x25,
			Down = 0x26,
			Left = 0x27,

			F1 = 0x28,
			F2 = 0x29,
			F3 = 0x2A,
			F4 = 0x2B,
			F5 = 0x2C,
			F6 = 0x2D,
			F7 = 0x2E,
			F8 = 0x2F,
			F9 = 0x30,
			F10 = 0x31,
			F11 = 0x32,
			F12 = 0x33,

			Esc = 0x34,
			Tab = 0x35,
			Back = 0x36,
			Return = 0x37,

			Numpad0 = 0x38,
			Numpad1 = 0x39,
			Numpad2 = 0x3A,
			Numpad3 = 0x3B,
			Numpad4 = 0x3C,
			Numpad5 = 0x3D,
			Numpad6 = 0x3E,
			Numpad7 = 0x3F,
			Numpad8 = 0x40,
			Numpad9 = 0x41,
			NumpadPlus = 0x42,
			NumpadMinus = 0x43,
			NumpadDiv = 0x44,
			NumpadMult = 0x45,
			NumpadEnter = 0x46,
			NumpadPeriod = 0x47,

			Pause = 0x48,
			Space = 0x49,
			Plus = 0x4A,
			Minus = 0x4B,
			Period = 0x4C,
			Slash = 0x4D,
			Hash = 0x4E,
			Equal = 0x4F,
			Quote = 0x50,
			BackQuote = 0x51,
			Semicolon = 0x52,
			LeftBracket = 0x53,
			RightBracket = 0x54,
			BackSlash = 0x55,
			Comma = 0x56,

			Insert = 0x57,
			Delete = 0x58,
			Home = 0x59,
			End = 0x5A,
			PageUp = 0x5B,
			PageDown = 0x5C,

			LeftControl = 0x5D,
			RightControl = 0x5E,
			LeftAlt = 0x5F,
			RightAlt = 0x60,
			LeftWindows = 0x61,
			RightWindows = 0x62,
			LeftShift = 0x63,
			RightShift = 0x64,
			CapsLock = 0x65,
			NumLock = 0x66,

			// The names the cheat and debug components use for the same keys.
			Key0 = Number0, Key1 = Number1, Key2 = Number2, Key3 = Number3, Key4 = Number4,
			Key5 = Number5, Key6 = Number6, Key7 = Number7, Key8 = Number8, Key9 = Number9,
			KeyA = A, KeyC = C, KeyD = D, KeyE = E, KeyH = H, KeyI = I, KeyK = K, KeyO = O, KeyQ = Q, KeyS = S,
			KeyU = U, KeyW = W, KeySpace = Space, KeyEnter = Return, KEY_F11 = F11
		}

		/// <summary>
		/// Each value is a single bit, so held modifiers combine by OR. Ctrl with Shift is 0x1 |
		/// 0x4 = 0x5, and 0 means none are held.
		/// </summary>
		public enum ModifierCode : int {
			NoKey = 0x0,
			Ctrl = 0x1,
			Alt = 0x2,
			Shift = 0x4
		}

		/// <summary>
		/// The wheel counts as two buttons (3 and 4), so extra buttons start at 5. None is -1,
		/// outside the button range.
		/// </summary>
		public enum MouseButton : int {
			None = -1,
			Left = 0x0,
			Right = 0x1,
			Middle = 0x2,
			WheelUp = 0x3,
			WheelDown = 0x4,
			Button0 = 0x5,
			Button1 = 0x6,
			Button2 = 0x7,
			Button3 = 0x8
		}

		/// <summary>
		/// Codes run without gaps from 200 to 227, all positive, so they fit the uint type argument
		/// the native callbacks carry.
		/// </summary>
		public enum InputEventType : int {
			//	Mouse
			Mouse_Button_Down = 200,
			Mouse_Button_Up = 201,
			Mouse_Moved = 202,
			Mouse_Wheel = 203,

			//	Keyboard
			Key_Pressed = 204,
			Key_Released = 205,

			//	Gamepad
			Gamepad_Connection = 206,
			Gamepad_Pause_Pressed = 207,

			Gamepad_Button_Pressed = 208,
			Gamepad_Button_Released = 209,

			Gamepad_Cursor_In = 210,
			Gamepad_Cursor_Moved = 211,
			Gamepad_Cursor_Out = 212,

			Gamepad_Sensor_Stick_Changed = 213,
			Gamepad_Sensor_Accelerometer_Changed = 214,
			Gamepad_Sensor_Gyroscope_Changed = 215,

			Touchpad_Began = 216,
			Touchpad_Moved = 217,
			Touchpad_Ended = 218,

			Gesture_Swipe_Left = 219,
			Gesture_Swipe_Right = 220,
			Gesture_Swipe_Up = 221,
			Gesture_Swipe_Down = 222,

			Gesture_Tap_Left = 223,
			Gesture_Tap_Right = 224,
			Gesture_Tap_Up = 225,
			Gesture_Tap_Down = 226,
			Gesture_Tap_Menu = 227,

			//	The pad's shoulder buttons (the royal HUD's runner swaps)
			Bumper_Down = 228,
			Bumper_Up = 229
		}

		/// <summary>
		/// Only Unknown has an explicit value, so the rest count up from it: Mfi_LeftShoulder = 1
		/// through Mfi_DpadRight = 16. Inserting or reordering a member renumbers every later one,
		/// and the number is what crosses in OnGamepadButtonEvent.
		/// </summary>
		public enum GamepadButtonInfo : int {
			Unknown = 0,

			Mfi_LeftShoulder,
			Mfi_RightShoulder,
			Mfi_LeftTrigger,
			Mfi_RightTrigger,
			Mfi_A,
			Mfi_B,
			Mfi_X,
			Mfi_Y,
			Mfi_LeftStick,
			Mfi_RightStick,
			Mfi_Menu,
			Mfi_Options,
			Mfi_DpadUp,
			Mfi_DpadDown,
			Mfi_DpadLeft,
			Mfi_DpadRight,
		}

		/// <summary>
		/// Implicit numbering: SiriRemote = 1, XboxOne = 2, DualShock4 = 3. Every gamepad, touchpad
		/// and sensor callback passes this as an int-sized enum, so member order fixes the value.
		/// </summary>
		public enum IOSControllerType : int {
			Unknown = 0,
			SiriRemote,
			XboxOne,
			DualShock4,
			// Names the baseball controller tutorials use for the same pads.
			XBOX = XboxOne,
			PLAYSTATION = DualShock4,
			INPUT_CONTROLLER_TYPE_UNKNOWN = Unknown,
			INPUT_CONTROLLER_TYPE_XBOX = XboxOne,
			INPUT_CONTROLLER_TYPE_PS4 = DualShock4,
		}

		/// <summary>
		/// Implicit numbering: StickAnalog = 1, StickAnalogLeft = 2, StickAnalogRight = 3,
		/// StickDigital = 4. Reordering changes the values passed through OnGamepadSensorEvent.
		/// </summary>
		public enum GamepadSensorInfo : int {
			Unknown = 0,

			StickAnalog,
			StickAnalogLeft,
			StickAnalogRight,
			StickDigital
		}

		/// <summary>
		/// Passed by value to InputManager_TriggerFeedback_private: Impact = 0, Notification = 1,
		/// Selection = 2. Adding a member anywhere but the end shifts the later values.
		/// </summary>
		public enum FeedbackGenerator : int {
			Impact,
			Notification,
			Selection
		}

		/// <summary>
		/// Passed by value to InputManager_IsDeviceConnected: Mouse = 0, Keyboard = 1, Gamepad = 2.
		/// </summary>
		public enum InputDevice : int {
			Mouse,
			Keyboard,
			Gamepad
		}

		// DELEGATES
		public delegate void KeyboardVisibilityCallback(int screenWidth, int screenHeight, int keyboardX, int keyboardY, int keyboardWidth, int keyboardHeight);

		// NATIVE DELEGATES
		public delegate void OnDeviceConnectionChangedFunction();

		public delegate bool OnGamepadButtonEvent(uint type, int btnIndex, InputManager.GamepadButtonInfo buttonInfo, int playerIdx, InputManager.IOSControllerType iosControllerType);

		/// <summary>
		/// "connected" is marshalled as a one-byte bool, like the other bool parameters crossing to
		/// native code.
		/// </summary>
		public delegate bool OnGamepadConnectionEvent(uint type, int idx, [MarshalAs(UnmanagedType.U1)] bool connected, int playerIdx, InputManager.IOSControllerType iosControllerType);

		/// <summary>
		/// Cursor positions arrive as short, so they only cover -32768 to 32767.
		/// </summary>
		public delegate bool OnGamepadCursorEvent(uint type, int cursorIndex, short posX, short posY, int playerIdx, InputManager.IOSControllerType iosControllerType);

		public delegate bool OnGamepadPauseEvent(uint type, int idx, int playerIdx, InputManager.IOSControllerType iosControllerType);

		public delegate bool OnGamepadSensorEvent(uint type, int sensorIndex, float valueX, float valueY, float valueZ, InputManager.GamepadSensorInfo sensorInfo, int playerIdx, InputManager.IOSControllerType iosControllerType);

		public delegate bool OnGestureEvent(uint type);

		public delegate bool OnKeyboardEvent(uint type, ushort character, int key, int modifiers, int rawKeyCode);

		/// <summary>
		/// Points are short like the gamepad cursor, but the wheel amount is a float.
		/// InputManager_MouseWheelEvent, in the other direction, takes an int delta.
		/// </summary>
		public delegate bool OnMouseEvent(uint type, int button, short pointX, short pointY, float wheel);

		public delegate bool OnTouchPadEvent(uint type, int touchPadIndex, ulong touchId, float touchForce, short pointX, short pointY, int playerIdx, InputManager.IOSControllerType iosControllerType);

		// PRIVATE ATTRIBUTES
		private readonly List<IInputDevice> connectedDevices;

		// PUBLIC
		public IEnumerable<IInputDevice> ConnectedDevices {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event Action<IInputDevice> OnDeviceConnect;

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event Action<IInputDevice> OnDeviceDisconnect;

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event Action<IInputDevice> OnInputReceived;

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event EventHandler<KeyboardEventArgs> KeyboardWillShow;

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event EventHandler<KeyboardEventArgs> KeyboardWillHide;

		private Mouse mouse;

		private Keyboard keyboard;

		private Gamepad gamepad;

		public Mouse Mouse {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public Gamepad Gamepad {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public readonly MouseSettings MouseSettings;

		public readonly GamepadSettings GamepadSettings;

		/// <summary>
		/// "__Internal" resolves the symbol inside the app's own executable, because iOS links
		/// native code statically. Every entry point here takes the handle from
		/// InputManager_Construct as its first argument.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_Destruct", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_Destruct(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_Construct", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern IntPtr InputManager_Construct();

		/// <summary>
		/// U1 marshals bool as one byte. Without it the default is a four-byte BOOL, and any native
		/// side reading a one-byte bool would see a different layout.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_ShowKeyboard", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_ShowKeyboard(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool visible);

		[DllImport("__Internal", EntryPoint = "InputManager_KeyboardEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_KeyboardEvent(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool pressed, int key);

		[DllImport("__Internal", EntryPoint = "InputManager_ClearKeyboard", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_ClearKeyboard(IntPtr self);

		/// <summary>
		/// Move coordinates are float, while InputManager_MousePressEvent takes int X and Y.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_MouseMoveEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_MouseMoveEvent(IntPtr self, float X, float Y);

		[DllImport("__Internal", EntryPoint = "InputManager_MousePressEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_MousePressEvent(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool pressed, int buttonId, int X, int Y);

		[DllImport("__Internal", EntryPoint = "InputManager_MouseWheelEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_MouseWheelEvent(IntPtr self, int id, int delta);

		[DllImport("__Internal", EntryPoint = "InputManager_TouchMoveEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_TouchMoveEvent(IntPtr self, int Id, int X, int Y);

		[DllImport("__Internal", EntryPoint = "InputManager_TouchPressEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_TouchPressEvent(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool pressed, int Id, int X, int Y);

		[DllImport("__Internal", EntryPoint = "InputManager_ResetTouches", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_ResetTouches(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_GamepadButtonEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_GamepadButtonEvent(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool pressed, int key);

		[DllImport("__Internal", EntryPoint = "InputManager_GamepadSensorEvent", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_GamepadSensorEvent(IntPtr self, int SensorId, float v1, float v2);

		[DllImport("__Internal", EntryPoint = "InputManager_EnableAccelerometer", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_EnableAccelerometer(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool isEnabled, float frequency);

		/// <summary>
		/// Unlike InputManager_EnableAccelerometer, this call returns a one-byte bool.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_EnableGyro", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool InputManager_EnableGyro(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool isEnabled, float frequency);

		[DllImport("__Internal", EntryPoint = "InputManager_UpdateGamepadState", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_UpdateGamepadState(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_IsDeviceConnected", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool InputManager_IsDeviceConnected(IntPtr self, InputManager.InputDevice device);

		[DllImport("__Internal", EntryPoint = "InputManager_IsGamepadConnected", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool InputManager_IsGamepadConnected(IntPtr self, int gamepadIndex);

		/// <summary>
		/// The callback has no parameters, so it only signals that some device changed. Which
		/// device and in which state must be read back, for example through
		/// InputManager_IsDeviceConnected.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_RegisterDeviceConnectionCallback", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_RegisterDeviceConnectionCallback(IntPtr self, InputManager.OnDeviceConnectionChangedFunction callback);

		[DllImport("__Internal", EntryPoint = "InputManager_UnregisterDeviceConnectionCallback", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_UnregisterDeviceConnectionCallback(IntPtr self);

		/// <summary>
		/// Both delegates fall under the reachability rule at the static delegate fields until
		/// InputManager_UnregisterKeyboardVisibilityCallback runs.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_RegisterKeyboardVisibilityCallback", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_RegisterKeyboardVisibilityCallback(IntPtr self, InputManager.KeyboardVisibilityCallback showCallback, InputManager.KeyboardVisibilityCallback hideCallback);

		[DllImport("__Internal", EntryPoint = "InputManager_UnregisterKeyboardVisibilityCallback", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_UnregisterKeyboardVisibilityCallback(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_ShowCursor", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_ShowCursor(IntPtr self, [MarshalAs(UnmanagedType.U1)] bool show);

		[DllImport("__Internal", EntryPoint = "InputManager_IsCursorVisible", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool InputManager_IsCursorVisible(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_HasTouchCapabilities", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: MarshalAs(UnmanagedType.U1)]
		private static extern bool InputManager_HasTouchCapabilities(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_SetInputDeviceInUse", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_SetInputDeviceInUse(IntPtr self, int device);

		[DllImport("__Internal", EntryPoint = "InputManager_TriggerFeedback_private", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_TriggerFeedback_private(IntPtr self, InputManager.FeedbackGenerator generator, int type);

		[DllImport("__Internal", EntryPoint = "InputManager_InputDeviceInUse", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern int InputManager_InputDeviceInUse(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_Initialize_private", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_Initialize_private(IntPtr self);

		/// <summary>
		/// All nine delegates fall under the reachability rule at the static delegate fields, each
		/// for as long as it stays registered.
		/// </summary>
		[DllImport("__Internal", EntryPoint = "InputManager_RegisterInputCallbacks", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_RegisterInputCallbacks(IntPtr self, InputManager.OnMouseEvent mouseCallback, InputManager.OnKeyboardEvent keyboardCallback, InputManager.OnGamepadConnectionEvent gamepadConnectionCallback, InputManager.OnGamepadPauseEvent gamepadPauseCallback, InputManager.OnGamepadButtonEvent gamepadButtonCallback, InputManager.OnGamepadCursorEvent gamepadCursorCallback, InputManager.OnGamepadSensorEvent gamepadSensorCallback, InputManager.OnTouchPadEvent touchPadCallback, InputManager.OnGestureEvent gestureCallback);

		[DllImport("__Internal", EntryPoint = "InputManager_UnregisterInputCallbacks", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_UnregisterInputCallbacks(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_EnableHomeButton", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_EnableHomeButton(IntPtr self);

		[DllImport("__Internal", EntryPoint = "InputManager_DisableHomeButton", CallingConvention = CallingConvention.Cdecl)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static extern void InputManager_DisableHomeButton(IntPtr self);

		/// <summary>
		/// Same rule as the event delegates below: a delegate passed to
		/// InputManager_RegisterDeviceConnectionCallback stays valid only while something in
		/// managed code still references it.
		/// </summary>
		private static InputManager.OnDeviceConnectionChangedFunction OnDeviceConnectionChangedCallbackDelegate;

		/// <summary>
		/// The linker strips a constructor that no code calls directly. PreserveAttribute keeps it
		/// for creation by reflection.
		/// </summary>
		[PreserveAttribute]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InputManager() {
		}

		/// <summary>
		/// Xamarin.iOS compiles ahead of time, and native code can only call back into static
		/// methods marked with MonoPInvokeCallback. The callback therefore has no instance and must
		/// reach the manager some other way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MonoPInvokeCallback(typeof(InputManager.OnDeviceConnectionChangedFunction))]
		private static void OnDeviceConnectionChangedCallback() {
		}

		private List<InputManager.InputHook> inputHooks;
		private List<InputManager.InputHook> iterInputHooks;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TriggerFeedback(InputManager.FeedbackGenerator generator, int type = 0) {
		}


		/// <summary>
		/// Delegates passed to the native register calls must stay reachable for as long as they
		/// are registered. Native code holds only a function pointer, so once the garbage collector
		/// frees an unreferenced delegate, a later callback would jump into freed memory. These
		/// static fields give such delegates a root for the life of the process.
		/// </summary>
		private static InputManager.OnMouseEvent OnMouseEventDelegate;
		private static InputManager.OnKeyboardEvent OnKeyboardEventDelegate;
		private static InputManager.OnGamepadConnectionEvent OnGamepadConnectionEventDelegate;
		private static InputManager.OnGamepadPauseEvent OnGamepadPauseEventDelegate;
		private static InputManager.OnGamepadButtonEvent OnGamepadButtonEventDelegate;
		private static InputManager.OnGamepadCursorEvent OnGamepadCursorEventDelegate;
		private static InputManager.OnGamepadSensorEvent OnGamepadSensorEventDelegate;
		private static InputManager.OnTouchPadEvent OnTouchPadEventDelegate;
		private static InputManager.OnGestureEvent OnGestureEventDelegate;
		private static InputManager.KeyboardVisibilityCallback OnKeyboardWillShowDelegate;
		private static InputManager.KeyboardVisibilityCallback OnKeyboardWillHideDelegate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ISystem.OnCreate() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ISystem.OnDestroy() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void ISystem.OnUpdate(double dt) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckConnectedDevices() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Mouse_InputReceived(object sender, EventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Keyboard_InputReceived(object sender, EventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Gamepad_InputReceived(object sender, EventArgs e) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseKeyboardWillShow(KeyboardEventArgs args) {
			KeyboardWillShow?.Invoke(this, args);
		}

		/// <summary>
		/// Static for the same ahead-of-time callback rule. The instance work belongs in
		/// RaiseKeyboardWillShow; this entry point has only the six ints native code passes.
		/// </summary>
		[MonoPInvokeCallback(typeof(InputManager.KeyboardVisibilityCallback))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void OnKeyboardWillShow(int screenWidth, int screenHeight, int keyboardX, int keyboardY, int keyboardWidth, int keyboardHeight) {
			GameApplication.Instance?.GetSystem<InputManager>().RaiseKeyboardWillShow(new KeyboardEventArgs(screenWidth, screenHeight, keyboardX, keyboardY, keyboardWidth, keyboardHeight));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseKeyboardWillHide(KeyboardEventArgs args) {
			KeyboardWillHide?.Invoke(this, args);
		}

		[MonoPInvokeCallback(typeof(InputManager.KeyboardVisibilityCallback))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void OnKeyboardWillHide(int screenWidth, int screenHeight, int keyboardX, int keyboardY, int keyboardWidth, int keyboardHeight) {
			GameApplication.Instance?.GetSystem<InputManager>().RaiseKeyboardWillHide(new KeyboardEventArgs(screenWidth, screenHeight, keyboardX, keyboardY, keyboardWidth, keyboardHeight));
		}

		/// <summary>
		/// Handle to the native object. The same value is passed to every native entry point, so it
		/// has to stay unchanged until InputManager_Destruct receives it.
		/// </summary>
		[TemplateIgnore(true)]
		private IntPtr self;

		[TemplateIgnore(true)]
		IntPtr INativeReference.Self {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		protected event System.Action Disposing;

		private bool autoDestroy;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitSelf(IntPtr _self, bool autoDestroy = true) {
		}

		private bool disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseHandle() {
		}

		/// <summary>
		/// A call through an IDisposable reference lands here. A call on an InputManager variable
		/// lands in the public Dispose below instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void System.IDisposable.Dispose() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Dispose2(bool disposing) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ConstructNative() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowKeyboard([MarshalAs(UnmanagedType.U1)] bool visible) {
		}

		/// <summary>
		/// A key of the device going down or up, handed to the hooks as a keyboard event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KeyboardEvent([MarshalAs(UnmanagedType.U1)] bool pressed, int key) {
			TriggerInputEvent(new Ixtarex.Engine.KeyboardEvent(pressed ? InputEventType.Key_Pressed : InputEventType.Key_Released, (Key)key));
		}

		/// <summary>
		/// Hands the event to the hooks, highest priority first, until one has processed it.
		/// </summary>
		public bool TriggerInputEvent(InputEvent inputEvent) {
			iterInputHooks = new List<InputHook>(inputHooks ?? new List<InputHook>());
			foreach (var inputHook in iterInputHooks)
				if (inputHook.hook(inputEvent))
					return true;
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearKeyboard() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseMoveEvent(float X, float Y) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MousePressEvent([MarshalAs(UnmanagedType.U1)] bool pressed, int buttonId, int X, int Y) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseWheelEvent(int id, int delta) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TouchMoveEvent(int Id, int X, int Y) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TouchPressEvent([MarshalAs(UnmanagedType.U1)] bool pressed, int Id, int X, int Y) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetTouches() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GamepadButtonEvent([MarshalAs(UnmanagedType.U1)] bool pressed, int key) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GamepadSensorEvent(int SensorId, float v1, float v2) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableAccelerometer([MarshalAs(UnmanagedType.U1)] bool isEnabled, float frequency) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateGamepadState() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterDeviceConnectionCallback(InputManager.OnDeviceConnectionChangedFunction callback) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnregisterDeviceConnectionCallback() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterKeyboardVisibilityCallback(InputManager.KeyboardVisibilityCallback showCallback, InputManager.KeyboardVisibilityCallback hideCallback) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnregisterKeyboardVisibilityCallback() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowCursor([MarshalAs(UnmanagedType.U1)] bool show) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetInputDeviceInUse(int device) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void TriggerFeedback_private(InputManager.FeedbackGenerator generator, int type) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Initialize_private() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterInputCallbacks(InputManager.OnMouseEvent mouseCallback, InputManager.OnKeyboardEvent keyboardCallback, InputManager.OnGamepadConnectionEvent gamepadConnectionCallback, InputManager.OnGamepadPauseEvent gamepadPauseCallback, InputManager.OnGamepadButtonEvent gamepadButtonCallback, InputManager.OnGamepadCursorEvent gamepadCursorCallback, InputManager.OnGamepadSensorEvent gamepadSensorCallback, InputManager.OnTouchPadEvent touchPadCallback, InputManager.OnGestureEvent gestureCallback) {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UnregisterInputCallbacks() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableHomeButton() {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DisableHomeButton() {
		}

		/// <summary>
		/// Input event hook
		/// </summary>
		public class InputHook : IDisposable {
			/// <summary>
			/// Called when an input is received.
			/// </summary>
			/// <returns><c>true</c>, if input has been processed, <c>false</c> otherwise.</returns>
			public delegate bool OnInputEvent(InputEvent inputEvent);

			/// <summary>
			/// InputHook that is hooked to the InputManager
			/// </summary>
			private bool isAttached;

			public OnInputEvent hook;
			public uint priority;
			World world;
			InputManager inputManager;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public InputHook(OnInputEvent inputHook, uint inputPriority, World componentWorld) {
				hook = inputHook;
				priority = inputPriority;
				world = componentWorld;
				HookInput();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose() {
				UnHookInput();
			}

			/// <summary>
			/// Joins the application's input manager, after the hooks of higher or equal priority.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void HookInput() {
				inputManager = GameApplication.Instance?.GetSystem<InputManager>();
				if (inputManager == null || isAttached)
					return;
				var hooks = inputManager.inputHooks ??= new List<InputHook>();
				int index = hooks.FindIndex(other => other.priority < priority);
				hooks.Insert(index < 0 ? hooks.Count : index, this);
				isAttached = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void UnHookInput() {
				if (isAttached)
					inputManager.inputHooks.Remove(this);
				isAttached = false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void PlayModeChanged(object sender, PlayModeChangedEventArgs e) {
			}
		}
	}
}
