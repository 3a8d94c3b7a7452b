/*
 * For a throw result, an X and Y cell range, chances to deviate by zero to five cells, and a
 * chance to hit the batter.
 */
namespace DB
{
	public class PitchRange
	{
		public enum ID { }
		public ID m_id;
		public PitchThrowResult m_result;
		public int m_minX;
		public int m_maxX;
		public int m_minY;
		public int m_maxY;
		public int m_deviate0CellChance;
		public int m_deviate1CellChance;
		public int m_deviate2CellChance;
		public int m_deviate3CellChance;
		public int m_deviate4CellChance;
		public int m_deviate5CellChance;
		public int m_hitBatterChance;
	}
}
