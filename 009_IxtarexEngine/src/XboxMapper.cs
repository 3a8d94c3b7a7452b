/*
 * Turns a pad's native button numbers and stick vectors into Gamepad input sources, handing each
 * result to the callback Gamepad passes in, which queues it for later dispatch. A button becomes 1
 * or 0 through a table lookup. Each analog stick becomes four non-negative directional values.
 */
using System;

namespace Ixtarex.Engine
{
	internal class XboxMapper : IGamepadMapper
	{
		/// <summary>
		/// Indexed by native button number, so the order matters: entry 0 is Action1 and the
		/// triggers sit last at 15 and 16. The 17 entries match Gamepad.NumberOfButtons.
		/// </summary>
		private readonly Gamepad.InputSource[] buttonMapping = new Gamepad.InputSource[]
		{
			Gamepad.InputSource.Action1, //A
			Gamepad.InputSource.Action2, //B
			Gamepad.InputSource.Action3, //X
			Gamepad.InputSource.Action4, //Y
			Gamepad.InputSource.LeftStickButton,//Click in L stick
			Gamepad.InputSource.RightStickButton,//Click in R stick
			Gamepad.InputSource.DPadUp,
			Gamepad.InputSource.DPadDown,
			Gamepad.InputSource.DPadLeft,
			Gamepad.InputSource.DPadRight,
			Gamepad.InputSource.Start,
			Gamepad.InputSource.Back,
			Gamepad.InputSource.Home,
			Gamepad.InputSource.LeftBumper,
			Gamepad.InputSource.RightBumper,
			Gamepad.InputSource.LeftTrigger,
			Gamepad.InputSource.RightTrigger
		};

		public void OnButtonChanged(int button, bool pressed, Action<Gamepad.InputSource, float> onInputChanged)
		{
			// Indices outside 0 to 16 are logged and dropped, so no source is reported for them.
			if(button < 0 || button >= buttonMapping.Length)
			{
				Log.Warning("Received button input change that is out of bounds {0}", button);
				return;
			}

			var inputSource = buttonMapping[button];
			onInputChanged(inputSource, pressed ? 1.0f : 0.0f);
		}

		public void OnStickChanged(int stick, Vector2 value, Action<Gamepad.InputSource, float> onInputChanged)
		{
			// Only Left (1) and Right (2) are handled; Digital (0) or any other number reports
			// nothing.
			switch ((Gamepad.Stick)stick)
			{
				case Gamepad.Stick.Left:
				     	// All four directions are sent on every call, zeros included, so a
				     	// direction falls back to 0 when the stick leaves it. The sign of Up.Y
				     	// picks which sign of Y counts as up. If Up.Y is positive and Down.Y
				     	// negative, Y = -0.6 gives Up max(0, -0.6) = 0 and Down |min(-0.6, 0)| =
				     	// 0.6.
				     	onInputChanged( Gamepad.InputSource.LeftStickUp, Vector2.Up.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
				        onInputChanged( Gamepad.InputSource.LeftStickDown, Vector2.Down.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
					onInputChanged( Gamepad.InputSource.LeftStickRight, Vector2.Right.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					onInputChanged( Gamepad.InputSource.LeftStickLeft, Vector2.Left.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					break;
				case Gamepad.Stick.Right:
					onInputChanged( Gamepad.InputSource.RightStickUp, Vector2.Up.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
				     	onInputChanged( Gamepad.InputSource.RightStickDown, Vector2.Down.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
					onInputChanged( Gamepad.InputSource.RightStickRight, Vector2.Right.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					onInputChanged( Gamepad.InputSource.RightStickLeft, Vector2.Left.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					break;
			}
		}
	}
}
