/*
 * Pairs the string m_int with a game background file id.
 */
namespace DB
{
	public class StadiumBackground
	{
		public enum ID { }
		public ID m_id;
		public string m_int;
		public FileID m_gameBackgroud;
	}
}
