/*
 * Component carrying one object's drop-shadow settings: a ground offset, a list of size-distance
 * pairs and a ball-shadow flag, each behind a write-only property.
 */
using System.Collections.Generic;
using Ixtarex.Engine;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class DropShadow : Component
	{
		/// <summary>
		/// Pairs a distance with a shadow size; both setters write only when the value changes.
		/// </summary>
		public struct SizeDistance
		{
			private float distance;

			private float size;

			public float Distance
			{
				set
				{
					if (distance != value)
					{
						distance = value;
					}
				}
			}

			public float Size
			{
				set
				{
					if (size != value)
					{
						size = value;
					}
				}
			}
		}

		private float groundOffset;

		private List<SizeDistance> sizeToDistance;

		private bool ballShadow;

		public float GroundOffset
		{
			set
			{
			}
		}

		public List<SizeDistance> SizeToDistance
		{
			set
			{
			}
		}

		public bool BallShadow
		{
			set
			{
			}
		}

		public override void OnStart()
		{
		}

		public DropShadow()
		{
		}
	}
}
