/*
 * Maps a path id to its path string, which ui_File rows build on.
 */
namespace DB
{
	public class ui_Path
	{
		public enum ID { }
		public ID m_id;
		public PathID m_iD;
		public string m_path;
	}
}
