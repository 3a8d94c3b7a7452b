/*
 * Maps a file id to a path id and a file name; ui_Path rows give the path for that id.
 */
namespace DB
{
	public class ui_File
	{
		public enum ID { }
		public ID m_id;
		public FileID m_iD;
		public PathID m_path;
		public string m_fileName;
	}
}
