/*
 * Pairs a body type with the path of its normal map.
 */
namespace DB
{
	public class BodiesNormalMap
	{
		public enum ID { }
		public ID m_id;
		public AthleteBodyType m_bodyType;
		public string m_path;
	}
}
