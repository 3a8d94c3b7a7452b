namespace DB
{
	public partial class Pitche
	{
		public enum ID { }
		public ID m_id;
		public string m_name;
		public PitchTypes m_pitchType;
		public string m_screenName;
		/// <summary>
		/// The weight is uint, so it cannot be negative; zero is still a value it can hold.
		/// </summary>
		public uint m_randomWeight;
		/// <summary>
		/// Display and result speeds each have their own int min and max, and nothing here checks
		/// their order.
		/// </summary>
		public int m_minDisplaySpeed;
		public int m_maxDisplaySpeed;
		public int m_minResultSpeed;
		public int m_maxResultSpeed;
		public float m_displaySpeedRankIncrement;
		public float m_missBarStart;
		public float m_missBarEnd;
		public float m_perfectBarStart;
		public float m_perfectBarEnd;
		public float m_shakeSpeed;
		public float m_maxShakeOffset;
		public float m_travelDuration;
		public string m_iconFrame;
		/// <summary>The throw styles this pitch can be thrown with.</summary>
		public System.Collections.Generic.List<PitchThrowStyle> throwStyles = new System.Collections.Generic.List<PitchThrowStyle>();
		public PitchTypes pitchType => m_pitchType;
		/// <summary>The pitch's nominal speed, around which its result speeds lie.</summary>
		public int m_legitSpeed;
		// The names DatabaseUtils reads these speeds under.
		public int _MinDisplaySpeed => m_minDisplaySpeed;
		public int _MaxDisplaySpeed => m_maxDisplaySpeed;
		public int _LegitSpeed => m_legitSpeed;
	}
}
