/*
 * A fielding strategy's message text and icon file id.
 */
namespace DB
{
	public class FieldingStrategie
	{
		public enum ID { }
		public ID m_id;
		public FieldingStrategy m_name;
		public string m_messageText;
		public FileID m_icon;
	}
}
