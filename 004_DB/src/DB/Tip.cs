/*
 * A tip with an int name, a Tips value, an icon file id and a title.
 */
namespace DB
{
	public partial class Tip
	{
		public enum ID { }
		public ID m_id;
		public int m_name;
		public Tips m_tips;
		public FileID m_icon;
		public string m_title;
	}
}
