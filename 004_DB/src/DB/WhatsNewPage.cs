/*
 * A what's-new page of a given type with a title and a background.
 */
namespace DB
{
	public class WhatsNewPage
	{
		public enum ID { }
		public ID m_id;
		public int m_name;
		public WhatsNewType m_pageType;
		public string m_title;
		public FileID m_background;
	}
}
