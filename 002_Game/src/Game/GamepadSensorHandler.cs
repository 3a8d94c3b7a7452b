/*
 * Abstract base for gamepad sensors, with Update, HandleEvent and an overridable OnSensorChanged
 * hook.
 */
using Game;
using Ixtarex.Engine;

namespace Game
{
	public abstract class GamepadSensorHandler
	{
		public virtual void Update(float dt)
		{
		}

		public virtual void HandleEvent(GamepadSensorEvent buttonEvent)
		{
		}

		protected virtual void OnSensorChanged(GamepadSensorEvent sensorEvent)
		{
		}
	}
}
