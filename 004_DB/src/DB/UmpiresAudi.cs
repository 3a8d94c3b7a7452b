/*
 * Audio actions for an umpire role and ruling, with a delay and an in-sequence delay.
 */
namespace DB
{
	public class UmpiresAudi
	{
		public enum ID { }
		public ID m_id;
		public UmpireRoles m_umpireType;
		public UmpireRuling m_ruling;
		public uint m_delay;
		public uint m_delayInSequence;
		public string m_audioActions;
	}
}
