/*
 * A rising-star entry that points at an athlete, with a priority and a hint text.
 */
namespace DB
{
	public class AthletesRisingStar
	{
		public enum ID { }
		public ID m_id;
		public Athlete.ID m_athleteName;
		public uint m_prio;
		public string m_hint;
	}
}
