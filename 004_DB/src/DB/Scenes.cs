namespace DB
{
	/// <summary>
	/// The game's scenes by the build index that the scene manager reports for the active one
	/// (0: no scene of these).
	/// </summary>
	public enum Scenes
	{
		TEAM_EDIT = 1,
		MATCH,
		CHIKARA_CLASH_MINIGAME
	}
}
