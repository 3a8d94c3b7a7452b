/*
 * A what's-new entry with an int name, an icon, a title and a description.
 */
namespace DB
{
	public class WhatsNe
	{
		public enum ID { }
		public ID m_id;
		public int m_name;
		public FileID m_icon;
		public string m_title;
		public string m_desc;
	}
}
