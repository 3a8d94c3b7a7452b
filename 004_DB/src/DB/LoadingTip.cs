namespace DB
{
	public class LoadingTip
	{
		/// <summary>
		/// Same shape as AlertNotification, but keyed by LoadingTipsId.
		/// </summary>
		public LoadingTipsId m_name;
		public string m_text;
		public int m_priority;
		public int m_duration;
	}
}
