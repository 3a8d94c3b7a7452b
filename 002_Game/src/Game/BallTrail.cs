/*
 * Trail renderer for a ball whose editor properties set a speed range, a time range and a trail
 * type. Each setter stores a value only when it differs, and a real speed change also
 * re-initialises the speed-to-time mapping.
 */
using System.ComponentModel;
using Game;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.Component;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class BallTrail : TrailRenderer
	{
		public enum TrailType
		{
			Normal,
			BonusBall
		}

		private BallVisual ball;

		private string informations;

		private TrailType trailType;

		[InfoText]
		public string Informations
		{
			set
			{
				if (this.informations != value)
				{
					this.informations = value;
				}
			}
		}

		[Category("010.Ball Trail Properties")]
		public Vector2 SpeedRange
		{
			set
			{
				if (minmaxInput != value)
				{
					minmaxInput = value;
					// With no minmaxOutput yet, only the new speed range is stored and Init is
					// skipped.
					if (minmaxOutput != null)
					{
						// The output maps the speed range onto the configured time range.
						minmaxOutput.Init(minmaxInput, timeRange);
					}
				}
			}
		}

		[Category("010.Ball Trail Properties")]
		public Vector2 TimeRange
		{
			set
			{
				// Unlike SpeedRange, there is no Init call here.
				if (timeRange != value)
				{
					timeRange = value;
				}
			}
		}

		[Category("010.Ball Trail Properties")]
		public TrailType BallTrailType
		{
			set
			{
				if (trailType != value)
				{
					trailType = value;
				}
			}
		}

		public override void OnUpdate()
		{
		}

		public BallTrail()
		{
		}
	}
}
