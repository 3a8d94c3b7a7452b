/*
 * Turns a pad's native button numbers and stick vectors into Gamepad input sources through the
 * callback Gamepad supplies. It has its own button order and also handles the digital stick. A
 * button becomes 1 or 0 through a table lookup. The digital stick becomes one d-pad value per
 * axis, and each analog stick becomes four non-negative directional values.
 */
using System;

namespace Ixtarex.Engine
{
	internal class iOSGameControllerMapper : IGamepadMapper
	{
		/// <summary>
		/// Indexed by native button number: the bumpers and triggers sit at 4 to 7, right after the
		/// face buttons, and Home is last at 16.
		/// </summary>
		private readonly Gamepad.InputSource[] buttonMapping = new Gamepad.InputSource[]
		{
			Gamepad.InputSource.Action1, //A
			Gamepad.InputSource.Action2, //B
			Gamepad.InputSource.Action3, //X
			Gamepad.InputSource.Action4, //Y
			Gamepad.InputSource.LeftBumper, //L1
			Gamepad.InputSource.RightBumper, //R1
			Gamepad.InputSource.LeftTrigger, //L2
			Gamepad.InputSource.RightTrigger, //R2
			Gamepad.InputSource.LeftStickButton,//Click in L stick
			Gamepad.InputSource.RightStickButton,//Click in R stick
			Gamepad.InputSource.DPadUp,
			Gamepad.InputSource.DPadDown,
			Gamepad.InputSource.DPadLeft,
			Gamepad.InputSource.DPadRight,
			Gamepad.InputSource.Start,
			Gamepad.InputSource.Back,
			Gamepad.InputSource.Home
		};

		public void OnButtonChanged(int button, bool pressed, Action<Gamepad.InputSource, float> onInputChanged)
		{
			// Indices outside 0 to 16 are logged and dropped.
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
			// Cast to UsedSticks, whose Digital, Left and Right are 0, 1 and 2. MISS (-1), Count
			// and every later value report nothing.
			switch ((Gamepad.UsedSticks)stick)
			{
				case Gamepad.UsedSticks.Digital:
					// Only one source per axis is sent, chosen by sign, with the magnitude as its
					// value: Y = -0.7 sends DPadDown 0.7, and Y = 0 sends DPadDown 0.
					onInputChanged( (value.Y) > 0.0f ? Gamepad.InputSource.DPadUp : Gamepad.InputSource.DPadDown, System.Math.Abs(value.Y));
					onInputChanged( (value.X) > 0.0f ? Gamepad.InputSource.DPadRight : Gamepad.InputSource.DPadLeft, System.Math.Abs(value.X));
					break;
				case Gamepad.UsedSticks.Left:
				     	// Every call sends all four directions, each clamped to 0 on the side the
				     	// stick doesn't point to; the right stick below is split the same way.
				     	onInputChanged( Gamepad.InputSource.LeftStickUp, Vector2.Up.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
				        onInputChanged( Gamepad.InputSource.LeftStickDown, Vector2.Down.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
					onInputChanged( Gamepad.InputSource.LeftStickRight, Vector2.Right.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					onInputChanged( Gamepad.InputSource.LeftStickLeft, Vector2.Left.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					break;
				case Gamepad.UsedSticks.Right:
					onInputChanged( Gamepad.InputSource.RightStickUp, Vector2.Up.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
				     	onInputChanged( Gamepad.InputSource.RightStickDown, Vector2.Down.Y > 0.0f ? System.Math.Max(0.0f, value.Y) : System.Math.Abs(System.Math.Min(value.Y, 0.0f)));
					onInputChanged( Gamepad.InputSource.RightStickRight, Vector2.Right.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					onInputChanged( Gamepad.InputSource.RightStickLeft, Vector2.Left.X > 0.0f ? System.Math.Max(0.0f, value.X) : System.Math.Abs(System.Math.Min(value.X, 0.0f)));
					break;
			}
		}
	}
}
