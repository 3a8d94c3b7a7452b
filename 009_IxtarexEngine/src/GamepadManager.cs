using System.Collections.Generic;

namespace Ixtarex.Engine
{
	/// <summary>
	/// Keeps the gamepads that exist, so that native callbacks, which name a gamepad by its index,
	/// reach the managed object.
	/// </summary>
	public static class GamepadManager
	{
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
	}
}
