/*
 * Records matches and groups players into teams. TeamPair holds two Team slots. Its
 * AddEstimatedValuesToPlayerHistory snapshots both teams' current ratings, then gives every player
 * a MatchSummary of their own side, the enemy side and the result restated from that side's view.
 * Team keeps its player list in step with the Player.Team setter and stores averages only when
 * PrepareTeamStats is called.
 */
using System.Linq;

namespace Matchmaking
{
    public class MatchSummary
    {
        // A team should contain at least a single player.
        public System.Collections.Generic.List<PlayerInstantSummary> playersTeam;
        /// <summary>
        /// Lists of snapshot summaries rather than live Team objects, so later rating changes do
        /// not alter them.
        /// </summary>
        public System.Collections.Generic.List<PlayerInstantSummary> enemyTeam;
        /// <summary>
        /// As written by addHistoryToPlayers, already from the owning side's view, so Team1Win
        /// means that side won.
        /// </summary>
        public MatchResult result;

        public MatchSummary(System.Collections.Generic.List<PlayerInstantSummary> team,
                            System.Collections.Generic.List<PlayerInstantSummary> enemyTeam,
                            MatchResult result)
        {
            playersTeam = team;
            this.enemyTeam = enemyTeam;
            this.result = result;
        }
    }

    public class TeamPair
    {
        public Team[] teams;

        /// <summary>
        /// Restates a team-1-relative result for the team at teamIdx. Index 0 keeps it, any other
        /// index swaps Team1Win and Team2Win, and Draw stays as it is. For example, Team1Win for
        /// index 1 becomes Team2Win, which Player counts as a loss.
        /// </summary>
        public static MatchResult ConvertToSubjectiveResult(MatchResult matchResult_in, int teamIdx)
        {
            if (matchResult_in == MatchResult.Draw)
            {
                return MatchResult.Draw;
            }
            else if (teamIdx == 0)
            {
                return matchResult_in;
            }

            if (matchResult_in == MatchResult.Team1Win)
            {
                return MatchResult.Team2Win;
            }

            return MatchResult.Team1Win;
        }

        /// <summary>
        /// Both slots start as null and must be filled with SetTeam before calling Write or
        /// AddEstimatedValuesToPlayerHistory.
        /// </summary>
        public TeamPair()
        {
            teams = new Team[2];
            teams[0] = null;
            teams[1] = null;
        }

        /// <summary>
        /// R_average_estimated changes only when PrepareTeamStats runs, so the printed difference
        /// reflects the last call to it, or 0 if it was never called on either team.
        /// </summary>
        public void Write(MyStreamWriter writer)
        {
            for (int i = 0; i < teams.Length; i++)
            {
                // Team headings use plain WriteLine and are not indented; only lines written
                // inside Team.Write pick up the pushed tab.
                writer.WriteLine("team " + (i + 1));
                writer.Push();
                teams[i].Write(writer);
                writer.Pop();
            }

            // diff between the teams
            writer.WriteLine(string.Format("diff R(est) ( {0} )",
                                            teams[0].R_average_estimated - teams[1].R_average_estimated));
        }

        public TeamPair(Team team1, Team team2)
        {
            teams = new Team[2];
            teams[0] = team1;
            teams[1] = team2;
        }

        /// <summary>
        /// A pos of 0 or below fills slot 0; any other value fills slot 1.
        /// </summary>
        public void SetTeam(Team t, int pos)
        {
            if (pos <= 0)
            {
                teams[0] = t;
            }
            else
            {
                teams[1] = t;
            }
        }
        public void AddEstimatedValuesToPlayerHistory(MatchResult matchResult)
        {
            // first, we summarize each team
            System.Collections.Generic.List<System.Collections.Generic.List<PlayerInstantSummary>> teamSummary
                = new System.Collections.Generic.List<System.Collections.Generic.List<PlayerInstantSummary>>();
            // Both teams are summarized before any history is added, so both sides of the record
            // come from the same moment.
            for (int i = 0; i < teams.Length; i++)
            {
                teamSummary.Add(teams[i].SummarizeEstimated());
            }
            addHistoryToPlayers(teamSummary, matchResult);
        }

        private void addHistoryToPlayers(System.Collections.Generic.List<System.Collections.Generic.List<PlayerInstantSummary>> teamSummary,
                                         MatchResult matchResult)
        {
            // Fixed at two teams; enemyTeamID = 1 − i picks the other slot.
            for (int i = 0; i < 2; i++)
            {
                int enemyTeamID = 1 - i;

                Team team = teams[i];
                System.Collections.Generic.List<PlayerInstantSummary> thisTeam = teamSummary[i];
                System.Collections.Generic.List<PlayerInstantSummary> otherTeam = teamSummary[enemyTeamID];

                MatchResult modifiedMatchResult = ConvertToSubjectiveResult(matchResult, i);

                // One MatchSummary instance is shared by all players of this team.
                MatchSummary matchSummary = new MatchSummary(thisTeam, otherTeam, modifiedMatchResult);
                foreach (var p in team.players)
                {
                    p.AddMatchSummary(matchSummary);
                }
            }
        }
    }

    public class Team
    {
        public int ID;

        public System.Collections.Generic.List<Player> players;

        public Team(int teamID)
        {
            players = new System.Collections.Generic.List<Player>();
            ID = teamID;
        }
        /// <summary>
        /// −1 until PrepareTeamStats runs with at least one player; a null or empty list leaves the
        /// previous values in place.
        /// </summary>
        public float R_average_estimated = -1;
        public float D_average_estimated = -1;
        public float Rating { get { return R_average_estimated; } }
        public float Deviation { get { return D_average_estimated; } }

        // not lazy-load, because it's not really problematic.
        public void PrepareTeamStats()
        {
            if (players != null && players.Count > 0)
            {
                R_average_estimated = players.Select(c => c.rating_estimated).Average();
                D_average_estimated = players.Select(c => c.deviation_estimated).Average();
            }
        }

        public void Write(MyStreamWriter writer)
        {
            writer.WriteTabbedLine("teamID " + ID);

            for (int i = 0; i < players.Count; i++)
            {
                players[i].Write(writer);
            }

            // Recomputed here rather than read from the stored averages. LINQ's Average throws
            // InvalidOperationException when the player list is empty.
            var R_teamAverage = players.Select(pl => pl.rating_estimated).Average();
            var D_teamAverage = players.Select(pl => pl.deviation_estimated).Average();

            writer.WriteTabbedLine("R_est_average " + R_teamAverage);
        }

        /// <summary>
        /// This API line was added make the team a friendly version.
        /// It'prefefrred that the user call this function instead 
        /// of calling directly the 'players.Add' function.
        /// </summary>
        /// <param name="player"></param>
        public void Add(Player player)
        {
            // Goes through the Player.Team setter, which removes the player from any previous
            // team's list and appends it here. Adding a player to its current team again changes
            // nothing.
            player.Team = this;
        }

        public System.Collections.Generic.List<PlayerInstantSummary> SummarizeEstimated()
        {
            // first, we get a instantaneous summary of the team.
            var teamSummary = new System.Collections.Generic.List<PlayerInstantSummary>();
            for (int i = 0; i < players.Count; i++)
            {
                // Each entry is a new PlayerInstantSummary, in the same order as players.
                teamSummary.Add(players[i].SummarizeEstimated());
            }
            return teamSummary;
        }
    }
}
