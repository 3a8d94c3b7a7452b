// Stand-in: the engine's input events (built with the parts: they name 009's InputManager enums).
using System;

namespace Ixtarex.Engine
{
	/// <summary>
	/// The families of input events that the engine hands to input hooks (InputEvent.type).
	/// </summary>
	public static class InputEvtT
	{
		public const uint MOUSE_EVT = 1;
		public const uint KEYBOARD_EVT = 2;
		public const uint GAMEPAD_EVT = 3;
		public const uint TOUCHPAD_EVT = 4;
		public const uint GESTURE_EVT = 5;
	}

	/// <summary>
	/// An input event as the InputManager hands it to its hooks; type says which kind it is.
	/// </summary>
	public class InputEvent
	{
		public uint type;
		public InputManager.InputEventType eventType;

		/// <summary>Kinds of events by the InputManager's event numbers.</summary>
		public static class Types
		{
			public const uint MouseUp = (uint)InputManager.InputEventType.Mouse_Button_Up;
			public const uint KeyDown = (uint)InputManager.InputEventType.Key_Pressed;
			public const uint KeyUp = (uint)InputManager.InputEventType.Key_Released;
		}

		public InputEvent(uint type, InputManager.InputEventType eventType)
		{
			this.type = type;
			this.eventType = eventType;
		}

		/// <summary>The source that raised the event (an event made by the controller input: a button's hold).</summary>
		public Gamepad.InputSource source;

		public InputEvent(Gamepad.InputSource source, InputManager.InputEventType eventType)
			: this(source == Gamepad.InputSource.MOUSE_LEFT ? InputEvtT.MOUSE_EVT : InputEvtT.GAMEPAD_EVT, eventType)
		{
			this.source = source;
		}
	}

	public class MouseEvent : InputEvent
	{
		public const uint ID = InputEvtT.MOUSE_EVT;
		/// <summary>Flash event names of mouse presses and clicks.</summary>
		public const string MOUSE_DOWN = "mouseDown";
		public const string CLICK = "click";

		public InputManager.MouseButton button;
		public short pointX;
		public short pointY;
		public float wheel;

		public MouseEvent(InputManager.InputEventType eventType, InputManager.MouseButton button, short pointX, short pointY, float wheel) : base(ID, eventType)
		{
			this.button = button;
			this.pointX = pointX;
			this.pointY = pointY;
			this.wheel = wheel;
		}
	}

	public class KeyboardEvent : InputEvent
	{
		/// <summary>A key going down (its type); a key going up is of type Types.KeyUp.</summary>
		public const uint ID = Types.KeyDown;

		public InputManager.Key key;
		public ushort character;
		public InputManager.ModifierCode modifiers;

		public KeyboardEvent(InputManager.InputEventType eventType, InputManager.Key key, ushort character = 0, InputManager.ModifierCode modifiers = 0) : base(eventType == InputManager.InputEventType.Key_Released ? Types.KeyUp : ID, eventType)
		{
			this.key = key;
			this.character = character;
			this.modifiers = modifiers;
		}
	}

	public class TouchPadEvent : InputEvent
	{
		public const uint ID = InputEvtT.TOUCHPAD_EVT;

		public ulong touchId;
		public short pointX;
		public short pointY;

		public TouchPadEvent(InputManager.InputEventType eventType, ulong touchId, short pointX, short pointY) : base(ID, eventType)
		{
			this.touchId = touchId;
			this.pointX = pointX;
			this.pointY = pointY;
		}

		public Vector2 Position
		{
			get { return new Vector2(pointX, pointY); }
		}

		/// <summary>The point as a fraction of the screen (0..1 on each axis).</summary>
		public Vector2 GetNormalizedPoint()
		{
			var screen = RenderTarget.ScreenRenderTarget;
			return new Vector2(pointX / (float)System.Math.Max(1, screen.Width), pointY / (float)System.Math.Max(1, screen.Height));
		}
	}

	/// <summary>A gamepad button's event (the gamepad handlers' input).</summary>
	public class GamepadButtonEvent
	{
	}

	/// <summary>A gamepad sensor's event: a stick moved (the gamepad handlers' and the controller input's input).</summary>
	public class GamepadSensorEvent
	{
	}
}
