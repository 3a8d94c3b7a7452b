/*
 * A named camera shake's intensity and optional starting direction; m_hasStartingDirection is
 * stored as an int.
 */
namespace DB
{
	public class CameraShake
	{
		public enum ID { }
		public ID m_id;
		public CameraShakeTypes m_name;
		public float m_intensity;
		public int m_hasStartingDirection;
		public float m_startingDirectionX;
		public float m_startingDirectionY;
		public float m_startingDirectionZ;
	}
}
