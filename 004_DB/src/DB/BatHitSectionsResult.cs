/*
 * One section of the bat, with a weight, an optimal pitch-hit angle and its min and max, power
 * modifiers over the swing, and texts for hits and bunts.
 */
namespace DB
{
	public partial class BatHitSectionsResult
	{
		public enum ID { }
		public ID m_id;
		public BatHitSections m_name;
		public int m_weight;
		public float m_optimalPitchHitAngle;
		public float m_minPitchHitAngle;
		public float m_maxPitchHitAngle;
		public float m_powerModAtStartOfSwing;
		public float m_powerModAtEndOfSwing;
		public float m_swingProgessAtMaxPowerMod;
		public string m_icon;
		public string m_text;
		public string m_buntText;
	}
}
