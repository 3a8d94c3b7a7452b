/*
 * A body type row that names the normal map used for it.
 */
namespace DB
{
	public class Bodie
	{
		public enum ID { }
		public ID m_id;
		public AthleteBodyType m_name;
		public string m_normalMap;
	}
}
