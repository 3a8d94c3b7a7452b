/*
 * Matchmaking steps for a star count, in three iterations.
 */
namespace DB
{
	public class Matchmakin
	{
		public enum ID { }
		public ID m_id;
		public uint m_stars;
		/// <summary>
		/// Each iteration holds a group, a timeout in seconds and a message type; the digit pairs
		/// them.
		/// </summary>
		public uint m_groupIteration0;
		public uint m_timeoutSecsIteration0;
		public MatchmakingType m_message0;
		public uint m_groupIteration1;
		public uint m_timeoutSecsIteration1;
		public MatchmakingType m_message1;
		public uint m_groupIteration2;
		public uint m_timeoutSecsIteration2;
		public MatchmakingType m_message2;
	}
}
