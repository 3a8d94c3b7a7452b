/*
 * Button handler holding an elevation step and a target GameObject; it overrides only the held
 * hook.
 */
using Game;
using Ixtarex.Engine;

namespace Game
{
	public class ElevationButtonHandler : GamepadButtonHandler
	{
		private float m_elevationChange;

		private GameObject m_target;

		public ElevationButtonHandler(float elevationChange, GameObject target)
		{
		}

		protected override void OnButtonHeld(float dt)
		{
		}
	}
}
