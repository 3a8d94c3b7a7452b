namespace DB
{
	/// <summary>
	/// One angle per BatterLevels value; this class fixes no unit or range for it.
	/// </summary>
	public class BatterBuntAngle
	{
		public BatterLevels m_batterLevel;
		public float m_angle;
	}
}
