/*
 * Links a team stage number to a Stadium row.
 */
namespace DB
{
	public class TeamStageStadium
	{
		public enum ID { }
		public ID m_id;
		public int m_teamStage;
		public Stadium.ID m_stadium;
	}
}
