/*
 * Exposes leaderboard text entries as static properties. Each getter builds a new LocId on every
 * read from the table name "Leaderboards" and a key, and no state is shared between properties.
 * Unlike the HUD set, every property name here matches its key exactly, so the key can be copied
 * straight from the member name.
 */
using Ixtarex.Engine;

namespace Strings
{
/// <summary>
/// Seven stats come as a triple: a base key plus Suffix_Single and Suffix_Plural keys. These are
/// Home_Runs, Strikeouts, Batters_Hit, Runs_Scored, Losses, Wins and Stolen_Bases.
/// Winning_Percentage has only a base key, and LeaderboardsTitle stands apart.
/// </summary>
public class Leaderboards
{
	public static LocId Leaderboard_ID_Home_Runs_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Home_Runs_Suffix_Plural"); } }
	/// <summary>
	/// The plural partner of this key is Leaderboard_ID_Strikeouts_Bases_Suffix_Plural, which adds
	/// an extra "_Bases_", so the pair can't be found by swapping Single for Plural. Batters_Hit
	/// follows the same pattern with Leaderboard_ID_Batters_Hit_Bases_Suffix_Plural.
	/// </summary>
	public static LocId Leaderboard_ID_Strikeouts_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Strikeouts_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Batters_Hit_Bases_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Batters_Hit_Bases_Suffix_Plural"); } }
	public static LocId Leaderboard_ID_Strikeouts_Bases_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Strikeouts_Bases_Suffix_Plural"); } }
	public static LocId Leaderboard_ID_Batters_Hit_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Batters_Hit_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Strikeouts { get { return new LocId("Leaderboards","Leaderboard_ID_Strikeouts"); } }
	public static LocId Leaderboard_ID_Runs_Scored { get { return new LocId("Leaderboards","Leaderboard_ID_Runs_Scored"); } }
	public static LocId Leaderboard_ID_Losses_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Losses_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Wins_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Wins_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Stolen_Bases { get { return new LocId("Leaderboards","Leaderboard_ID_Stolen_Bases"); } }
	public static LocId Leaderboard_ID_Stolen_Bases_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Stolen_Bases_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Home_Runs { get { return new LocId("Leaderboards","Leaderboard_ID_Home_Runs"); } }
	public static LocId Leaderboard_ID_Batters_Hit { get { return new LocId("Leaderboards","Leaderboard_ID_Batters_Hit"); } }
	public static LocId Leaderboard_ID_Runs_Scored_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Runs_Scored_Suffix_Single"); } }
	public static LocId Leaderboard_ID_Home_Runs_Suffix_Single { get { return new LocId("Leaderboards","Leaderboard_ID_Home_Runs_Suffix_Single"); } }
	/// <summary>
	/// No Single or Plural suffix key pairs with this entry, so it is the one stat that stands
	/// alone.
	/// </summary>
	public static LocId Leaderboard_ID_Winning_Percentage { get { return new LocId("Leaderboards","Leaderboard_ID_Winning_Percentage"); } }
	public static LocId Leaderboard_ID_Wins { get { return new LocId("Leaderboards","Leaderboard_ID_Wins"); } }
	public static LocId Leaderboard_ID_Stolen_Bases_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Stolen_Bases_Suffix_Plural"); } }
	/// <summary>
	/// This is the only key without the "Leaderboard_ID_" prefix and with no underscores.
	/// </summary>
	public static LocId LeaderboardsTitle { get { return new LocId("Leaderboards","LeaderboardsTitle"); } }
	public static LocId Leaderboard_ID_Runs_Scored_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Runs_Scored_Suffix_Plural"); } }
	public static LocId Leaderboard_ID_Losses { get { return new LocId("Leaderboards","Leaderboard_ID_Losses"); } }
	public static LocId Leaderboard_ID_Wins_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Wins_Suffix_Plural"); } }
	public static LocId Leaderboard_ID_Losses_Suffix_Plural { get { return new LocId("Leaderboards","Leaderboard_ID_Losses_Suffix_Plural"); } }
}
}
