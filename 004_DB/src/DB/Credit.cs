/*
 * One line of credits text, together with its index.
 */
namespace DB
{
	public partial class Credit
	{
		public enum ID { }
		public ID m_id;
		public int m_index;
		public string m_text;
	}
}
