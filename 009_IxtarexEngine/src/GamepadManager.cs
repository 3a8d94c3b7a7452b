using System.Collections.Generic;

namespace Ixtarex.Engine
{
	/// <summary>
	/// Keeps the gamepads that exist, so that native callbacks, which name a gamepad by its index,
	/// reach the managed object.
	/// </summary>
	public class GamepadManager
	{
		/// <summary>The manager whose simulated presses the controller input (005) sends.</summary>
		public static GamepadManager Instance { get; } = new GamepadManager();

		private static readonly Dictionary<int, Gamepad> gamepads = new Dictionary<int, Gamepad>();
		private static int nextRegistrationId;

		public static int RegisterGamepad(Gamepad gamepad)
		{
			gamepads[gamepad.GamepadIndex] = gamepad;
			return ++nextRegistrationId;
		}

		public static void UnregisterGamepad(Gamepad gamepad, int registrationId)
		{
			if (GetGamepad(gamepad.GamepadIndex) == gamepad)
				gamepads.Remove(gamepad.GamepadIndex);
		}

		public static Gamepad GetGamepad(int gamepadIndex)
		{
			return gamepads.TryGetValue(gamepadIndex, out var gamepad) ? gamepad : null;
		}

		/// <summary>A button press raised by code: each gamepad that exists gets its source pressed.</summary>
		public void SimulateButtonPress(Gamepad.InputSource inputSource)
		{
			foreach (var gamepad in gamepads.Values)
				gamepad.SimulateChange(inputSource, 1f);
		}

		/// <summary>A button release raised by code.</summary>
		public void SimulateButtonRelease(Gamepad.InputSource inputSource)
		{
			foreach (var gamepad in gamepads.Values)
				gamepad.SimulateChange(inputSource, 0f);
		}
	}
}
