using System;

namespace Ixtarex.Engine
{
	public partial class Gamepad
	{
		/// <summary>
		/// Whether the native gamepad reports the raw button as held.
		/// </summary>
		public bool IsButtonDown(int button)
		{
			return Gamepad_IsButtonDown(((INativeReference)this).Self, button);
		}

		/// <summary>
		/// The stick's current position, read from the native gamepad.
		/// </summary>
		public unsafe void GetStickValue(Stick stick, out Vector2 value)
		{
			Vector2 v = new Vector2();
			Gamepad_GetStickValue(((INativeReference)this).Self, stick, (IntPtr)(&v));
			value = v;
		}
	}
}
