/*
 * Editor-configurable particle component: it keeps a list of sprite-backed particle elements, a
 * box volume, and options for which object the volume follows. Of the editor setters, only
 * Animate, Box and AttachToMainCamera store their values; the rest leave state unchanged.
 * AttachedObject resolves the follow target from the two attach options. OnStop destroys the
 * particle container if one is assigned.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Collections.Generic;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace Game {
	[KeepInHeadlessMode(false)]
	public class AtmosphereParticles : Component {
		/// <summary>
		/// One particle: the sprite it draws with, plus its own speed and jitter; the constructor
		/// sets only the sprite, so speed and jitter start at 0.
		/// </summary>
		public class ParticleElement {
			public SpriteComponent sprite;
			public float speed;
			public float jitter;

			public ParticleElement(SpriteComponent s) {
				sprite = s;
			}
		}

		#region Editor properties

		private bool m_animate;

		/// <summary>
		/// Default volume is a cube from -1 to 1 on each axis, 2 units per side, used until Box is
		/// set.
		/// </summary>
		private AxisBox3 m_box = new AxisBox3(new Vector3(-1.0f, -1.0f, -1.0f),
			new Vector3(1.0f, 1.0f, 1.0f));

		private bool m_attachToMainCamera;
		private GameObject m_attachTo;

		#endregion

		protected List<ParticleElement> particles = new List<ParticleElement>();

		private GameObject container;
		private FastRandom rand = new FastRandom();

		private string particleTexture;
		private int numberOfParticles;

		private SpriteTechnique particleTechnique;
		private bool mustFill;

		#region Editor properties

		[Category("010.Particles")]
		public int NumberOfParticles {
			set {
			}
		}

		[Category("010.Particles")]
		public Vector2 ParticleOpacityRange {
			set {
			}
		}

		[Category("010.Particles")]
		public Vector2 ParticleSizeRange {
			set {
			}
		}

		[Category("020.Material")]
		[FileName("Texture", "*.tga;*.png")]
		public string ParticleTexture {
			set {
			}
		}

		[Category("030.Material")]
		public SpriteTechnique ParticleTechnique {
			set {
			}
		}

		[Category("030.Animate")]
		public bool Animate {
			set {
				m_animate = value;
			}
		}

		[Category("030.Animate")]
		public Vector2 SpeedRange {
			set {
			}
		}

		[Category("030.Animate")]
		public Vector2 JitterRange {
			set {
			}
		}

		[Category("040.Volume")]
		public AxisBox3 Box {
			set {
				m_box = value;
			}
		}

		[Category("040.Volume")]
		public bool AttachToMainCamera {
			set {
				m_attachToMainCamera = value;
			}
		}

		[Category("040.Volume")]
		[EnabledIf("NotAttachToMainCamera")]
		//hide if its attached to a camera for some reason the engine wasnt liking this
		public GameObject AttachTo {
			set {
			}
		}

		/// <summary>
		/// Both random helpers draw from the single shared rand generator, so each read advances
		/// the same sequence.
		/// </summary>
		private float RandZeroOne {
			get { return rand.RandFloat(0, 1); }
		}

		private float RandMinusOneOne {
			get { return rand.RandFloat(-1, 1); }
		}

		private bool IsAttached {
			get { return m_attachTo != null; }
		}

		/// <summary>
		/// The EnabledIf attribute on AttachTo names this property as a string, so a rename has to
		/// be matched there.
		/// </summary>
		private bool NotAttachToMainCamera {
			get { return !m_attachToMainCamera; }
		}

		private GameObject AttachedObject {
			//Defaults to the lookat to avoid problems with particles showing on all cameras.
			//It's the only camera that can be found when starting the Loader prefab.
			get
			{
				// Trace: with AttachToMainCamera true and AttachTo unset, this returns the main
				// camera's object; with both set, the explicit AttachTo wins; with
				// AttachToMainCamera false, it returns AttachTo, or null if that is unset.
				if (m_attachToMainCamera)
				{
					if (m_attachTo != null)
					{
						return m_attachTo;
					}
					return World.MainCamera.GameObject;
				}
				return IsAttached ? m_attachTo : null;
			}
		}

		[Verb]
		public void FillVolume()
		{

		}

		[Verb]
		public void ClearParticles()
		{
		}


		#endregion
		#region Component callbacks


		public override void OnEditorUpdate()
		{
		}

		public override void OnUpdate()
		{
		}

		public override void OnStop() {
			// The null check lets OnStop run when no container was ever assigned.
			if (container != null) {
				container.Destroy();
			}
		}

		//************************CALLBACK***********************
		protected override void OnCreate()
		{
		}

		private void AddParticle()
		{
		}

		private void RecenterParticle(ParticleElement e)
		{
		}

		#endregion
	}
}
