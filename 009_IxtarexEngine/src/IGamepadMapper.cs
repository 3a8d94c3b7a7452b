using System;

namespace Ixtarex.Engine
{
	/// <summary>
	/// Translates a controller's raw button and stick indices into the gamepad's input sources,
	/// reporting each source that changes through onInputChanged.
	/// </summary>
	public interface IGamepadMapper
	{
		void OnButtonChanged(int button, bool pressed, Action<Gamepad.InputSource, float> onInputChanged);

		void OnStickChanged(int stick, Vector2 value, Action<Gamepad.InputSource, float> onInputChanged);
	}
}
