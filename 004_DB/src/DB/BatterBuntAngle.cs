/*
 * The bunt angle for each batter level, one float per row.
 */
namespace DB
{
	public class BatterBuntAngle
	{
		public enum ID { }
		public ID m_id;
		public BatterLevels m_batterLevel;
		public float m_angle;
	}
}
