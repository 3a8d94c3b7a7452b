/*
 * Component that applies a transparency level to an object chosen through AffectParent or
 * AffectedObject. Its verbs make the object transparent or opaque, optionally animated over time,
 * with a completion callback. Changing AffectParent or AffectedObject calls UpdateMaterials, so
 * the material update follows the affected target. The Transparency setter stores its value
 * without that call.
 */
using System;
using System.ComponentModel;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class StippleTransparency : Ixtarex.Engine.Component
	{
		private string informations;

		private bool affectParent;

		private GameObject affectedObject;

		private EventHandler animationTerminated;

		private float targetTransparency;

		private float animIncrementPerSecond;

		private float animTimer;

		private bool animating;

		private float transparency;

		[InfoText]
		[Category("001.Infos")]
		public string Informations
		{
			// Stores the value every time, unlike the other setters, which skip equal values.
			set
			{
				informations = value;
			}
		}

		[Category("010.Affectation")]
		public bool AffectParent
		{
			set
			{
				if (affectParent != value)
				{
					affectParent = value;
					UpdateMaterials();
				}
			}
		}

		[Category("010.Affectation")]
		[EnabledIfNot("AffectParent")]
		public GameObject AffectedObject
		{
			set
			{
				if (affectedObject != value)
				{
					affectedObject = value;
					UpdateMaterials();
				}
			}
		}

		[Category("015.Transparency")]
		[Range(0.0, 1.0)]
		public float Transparency
		{
			set
			{
				if (transparency != value)
				{
					transparency = value;
				}
			}
		}

		/// <summary>
		/// Both verbs default animationTime to 0 and the callback to null.
		/// </summary>
		[Verb]
		[Category("020.Animate")]
		public void MakeTransparent(float animationTime = 0f, EventHandler onAnimFinishedCallback = null)
		{
		}

		[Category("020.Animate")]
		[Verb]
		public void MakeOpaque(float animationTime = 0f, EventHandler onAnimFinishedCallback = null)
		{
		}

		public bool IsOpaque
		{
			get
			{
				return false;
			}
		}

		public bool IsTransparent
		{
			get
			{
				return false;
			}
		}

		public void Animate(float desiredTransparency, float animTime, EventHandler onAnimFinishedCallback = null)
		{
		}

		public event EventHandler AnimationTerminatedEvent
		{
			add
			{
			}
			remove
			{
			}
		}

		private GameObject GetAffectedObject
		{
			get
			{
				return null;
			}
		}

		public override void OnEditorUpdate()
		{
		}

		public override void OnUpdate()
		{
		}

		protected override void OnCreate()
		{
		}

		private void UpdateMaterials()
		{
		}

		public StippleTransparency()
		{
		}
	}
}
