/*
 * Component holding ground fog height, density and color, plus lifecycle, render and editor-update
 * hooks. A static enableGroundFog switch is shared by all instances.
 */
using Ixtarex.Engine;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class GroundFogComponent : Component
	{
		public static bool enableGroundFog;

		private float m_groungFogHeight;

		private float m_groungFogDensity;

		/// <summary>
		/// Set by the height and density setters when a value actually changes; the color setter
		/// never sets it.
		/// </summary>
		private bool dirty;

		public float GroungFogHeight
		{
			set
			{
				if (m_groungFogHeight != value)
				{
					m_groungFogHeight = value;
					dirty = true;
				}
			}
		}

		public float GroungFogDensity
		{
			set
			{
				if (m_groungFogDensity != value)
				{
					m_groungFogDensity = value;
					dirty = true;
				}
			}
		}

		public Color32 GroungFogColor
		{
			set
			{
			}
		}

		public override void OnStart()
		{
		}

		public override void OnActivate()
		{
		}

		public override void OnDeactivate()
		{
		}

		public override void OnRender(RenderInfo renderInfo)
		{
		}

		public override void OnEditorUpdate()
		{
		}

		public void SetGroundFogTechniqueModifierEnable(bool enable, GameObject root = null)
		{
		}

		protected override void OnCreate()
		{
		}

		private void Update()
		{
		}

		public GroundFogComponent()
		{
		}
	}
}
