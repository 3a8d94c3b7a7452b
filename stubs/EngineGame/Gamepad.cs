// Stand-in: what the baseball controller tutorials ask of the engine's gamepad (009's Gamepad): the kind of pad
// that is connected and which remappable button sits at each place of the pad.
namespace Ixtarex.Engine
{
	public partial class Gamepad
	{
		/// <summary>The kind of pad, as the platform reports it; Unknown until it says.</summary>
		public InputManager.IOSControllerType ControllerType { get; set; }

		public bool isControllerXBox => ControllerType == InputManager.IOSControllerType.XboxOne;

		public bool isControllerPlayStation => ControllerType == InputManager.IOSControllerType.DualShock4;

		/// <summary>The face buttons by place (Action1 bottom, Action2 right, Action3 left, Action4 top).</summary>
		public static UsedButtonForRemapping GetSouth => UsedButtonForRemapping.Action1;

		public static UsedButtonForRemapping GetWest => UsedButtonForRemapping.Action3;

		/// <summary>The shoulder buttons (L1, R1) and the triggers behind them (L2, R2).</summary>
		public static UsedButtonForRemapping GetLeft => UsedButtonForRemapping.L1;

		public static UsedButtonForRemapping GetRight => UsedButtonForRemapping.R1;

		public static UsedButtonForRemapping GetLeftHit => UsedButtonForRemapping.L2;

		public static UsedButtonForRemapping GetRightHit => UsedButtonForRemapping.R2;
	}
}
