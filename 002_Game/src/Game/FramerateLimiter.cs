/*
 * Component holding a per-level frame-rate limit, whose setter writes only when the value changes.
 */
using Ixtarex.Engine;

namespace Game
{
	[KeepInHeadlessMode(false)]
	public class FramerateLimiter : Component
	{
		private float limitForThisLevel;

		public float LimitForThisLevel
		{
			set
			{
				if (limitForThisLevel != value)
				{
					limitForThisLevel = value;
				}
			}
		}

		public override void OnActivate()
		{
		}

		public FramerateLimiter()
		{
		}
	}
}
