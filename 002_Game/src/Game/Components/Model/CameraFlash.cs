/*
 * Spawns camera-flash particle effects on this object while it is active, listening for
 * ShowCameraFlash between OnActivate and OnDeactivate. Each event adds a new child holding the
 * flash particle system at the position read from the Positions custom property. It is not kept in
 * headless mode.
 */
using System;

using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Logs;

namespace Game.Components.Model
{
	[KeepInHeadlessMode(false)]
	public class CameraFlash : Component
	{
		private FastRandom m_randomizer;

		public override void OnActivate()
		{
			m_randomizer = new FastRandom();
			EventSystem.Instance.RegisterEventHandler(GameEvents.ShowCameraFlash, OnEvent);
		}

		public override void OnDeactivate()
		{
			EventSystem.Instance.UnregisterEventHandler(GameEvents.ShowCameraFlash, OnEvent);
		}

		public void OnEvent(object sender, AnimatorEventArgs e)
		{
			// Without the property, the event is logged as an error and no flash is spawned.
			if (!HasCustomProperty("Positions"))
			{
				DebugLogger.LogErrorWithSubject("CameraFlash", "Object " + GetOwner().GetInstanceNumber() + " has no positions defined.");
				return;
			}

			// Positions is a semicolon-separated list of vector strings, and l_index fixes each
			// flash at entry 0.
			string[] l_vectors = GetCustomProperty("Positions").ToString().Split(';');
			int l_index = 0;
			// Adds a new child on every event; nothing here removes it afterwards.
			GameObject flash = GetOwner().AddChild<GameObject>("CameraFlash");
			flash.SetLocalPosition(new Vector3(l_vectors[l_index]));
			flash.AddComponent<ParticleSystem>("ParticlesData/System_CameraFlash");
		}

		protected override void OnCreate()
		{
		}

		[FastToken]
		public string Positions { set { m_positions = value; } }
		private string m_positions;
	}
}
