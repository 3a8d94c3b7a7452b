/*
 * Maps a link id to its link string.
 */
namespace DB
{
	public class LinkType
	{
		public enum ID { }
		public ID m_id;
		public LinkID m_iD;
		public string m_linkID;
	}
}
