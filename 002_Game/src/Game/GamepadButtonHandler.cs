/*
 * Abstract base for gamepad buttons, with public virtual Update and HandleEvent entry points plus
 * protected pressed, released and held hooks for subclasses to override.
 */
using Game;
using Ixtarex.Engine;

namespace Game
{
	public abstract class GamepadButtonHandler
	{
		protected bool IsDown
		{
			get
			{
				return false;
			}
		}

		public virtual void Update(float dt)
		{
		}

		public virtual void HandleEvent(GamepadButtonEvent buttonEvent)
		{
		}

		protected virtual void OnButtonPressed(GamepadButtonEvent buttonEvent)
		{
		}

		protected virtual void OnButtonReleased(GamepadButtonEvent buttonEvent)
		{
		}

		protected virtual void OnButtonHeld(float dt)
		{
		}
	}
}
