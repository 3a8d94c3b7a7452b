// Stand-in: what the baseball controller tutorials ask of the engine's gamepad (009's Gamepad): the kind of pad
// that is connected and the selector frame of each place on the pad.
namespace Ixtarex.Engine
{
	public partial class Gamepad
	{
		/// <summary>The kind of pad, as the platform reports it; Unknown until it says.</summary>
		public InputManager.IOSControllerType ControllerType { get; set; }

		public bool isControllerXBox => ControllerType == InputManager.IOSControllerType.XboxOne;

		public bool isControllerPlayStation => ControllerType == InputManager.IOSControllerType.DualShock4;

		/// <summary>The selector frame of each place on the pad: the face buttons (A bottom, B right, X left, Y top),
		/// the shoulder buttons (L1, R1), the triggers behind them (L2, R2) and the d-pad in the centre.</summary>
		public static int GetSouth => (int)InputSource.Action1;

		public static int GetEast => (int)InputSource.Action2;

		public static int GetWest => (int)InputSource.Action3;

		public static int GetNorth => (int)InputSource.Action4;

		public static int GetA => GetSouth;

		public static int GetB => GetEast;

		public static int GetLeft => (int)InputSource.LeftBumper;

		public static int GetRight => (int)InputSource.RightBumper;

		public static int GetLeftHit => (int)InputSource.LeftTrigger;

		public static int GetRightHit => (int)InputSource.RightTrigger;

		public static int GetCenterStick => (int)Stick.Digital;

		/// <summary>A source's change raised by code (GamepadManager's simulated presses), queued as the pad's own.</summary>
		internal void SimulateChange(InputSource inputSource, float value)
		{
			OnInputSourceChanged(inputSource, value);
		}
	}
}
