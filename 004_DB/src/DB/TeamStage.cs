/*
 * One team stage: stars earned, innings, game and league backgrounds, title and tip texts, a
 * progress value and max, and how the AI team is set through a star change and a difficulty.
 */
namespace DB
{
	public partial class TeamStage
	{
		public enum ID { }
		public ID m_id;
		public int m_earnedTeamStars;
		public int m_innings;
		public FileID m_gameBackgroud;
		public FileID m_leagueBackground;
		public string m_titleText;
		public string m_leagueNameText;
		public string m_leagueTitleText;
		public string m_tip1Text;
		public string m_tip2Text;
		public int m_progressValue;
		public int m_progressMax;
		/// <summary>
		/// A star change applied to the AI team's athletes at this stage.
		/// </summary>
		public int m_athleteStarChangeForAiTeam;
		public DifficultyLevel m_aITeamDifficulty;
		public Leagues m_teamStageName;
	}
}
