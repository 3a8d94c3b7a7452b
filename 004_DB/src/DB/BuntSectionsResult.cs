/*
 * A bunt velocity vector for one bat section and handedness; m_iD is an integer separate from
 * m_id.
 */
namespace DB
{
	public class BuntSectionsResult
	{
		public enum ID { }
		public ID m_id;
		public int m_iD;
		public BatHitSections m_outcomeFor;
		public bool m_rightHanded;
		public float m_velocityX;
		public float m_velocityY;
		public float m_velocityZ;
	}
}
