namespace DB
{
	/// <summary>A pitcher's speed configuration for one rank: the top of the display speed range (0: none given).</summary>
	public struct SpeedRange
	{
		public uint m_rank;
		public float _MaxSpeed;
	}
}
