/*
 * A what's-new entry of a given type with an icon, a title, a description and a background.
 */
namespace DB
{
	public class WhatsNewEvolutio
	{
		public enum ID { }
		public ID m_id;
		public int m_name;
		public WhatsNewType m_whatsNew;
		public FileID m_icon;
		public string m_title;
		public string m_desc;
		public FileID m_background;
	}
}
