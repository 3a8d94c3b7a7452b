using System;
using System.Collections.Generic;
using System.Linq;

namespace Matchmaking
{
    public class Player
    {
        /// <summary>
        /// Size of the window WL_rolling looks at.
        /// </summary>
        static public readonly int matchHistoryRollingSize = 10;
        public List<MatchSummary> matchHistoryRolling = new List<MatchSummary>(matchHistoryRollingSize);

        public float rating_estimated;
        public float deviation_estimated;
        public readonly int ID;
        public List<MatchSummary> matchHistory = new List<MatchSummary>();
        public int numberMatchs_Win = 0;
        public int numberMatchs_Lost = 0;
        public int numberMatchs_Draw = 0;
        

        public Player(int ID, float rating_estimated, float deviation_estimated)
        {
            this.ID = ID;
            this.rating_estimated = rating_estimated;
            this.deviation_estimated = deviation_estimated;
        }

        public void AddMatchSummary(MatchSummary matchSummary)
        {
            matchHistory.Add(matchSummary);

            // it also adds the summary to the rolling queue
            matchHistoryRolling.Add(matchSummary);

            // but if the queue is full, we have to remove the first item.
            if (matchHistoryRolling.Count > matchHistoryRollingSize)
            {
                // Drops the oldest entry so at most matchHistoryRollingSize summaries are kept.
                matchHistoryRolling.RemoveAt(0);
            }

            // Results are from this player's side, so Team1Win counts as a win.
            IncrementNbMatchsPlayed(matchSummary.result);
        }

        /// <summary>
        /// Total number of matches played by this player.
        /// </summary>
        public int NumberMatchs { get { return numberMatchs_Win + numberMatchs_Lost + numberMatchs_Draw; } }
        public void IncrementNbMatchsPlayed(MatchResult matchResult)
        {
            switch (matchResult)
            {
                case MatchResult.Draw: numberMatchs_Draw++; break;
                case MatchResult.Team1Win: numberMatchs_Win++; break;
                case MatchResult.Team2Win: numberMatchs_Lost++; break;
            }
        }

        public PlayerInstantSummary SummarizeEstimated()
        {
            return new PlayerInstantSummary(ID, rating_estimated, deviation_estimated);
        }

        Team team = null;


        /// <summary>
        /// Get the global history player's ratio(1.0 default for a player who doesn't play at all).
        /// </summary>
        public float WL_global
        {
            get
            {
                // Ratio win/lose = 1 by default for a player without history.
                return (numberMatchs_Lost > 0 && NumberMatchs >= 10) ? ((float)numberMatchs_Win / (float)numberMatchs_Lost) : (1f);
            }
        }
        
        /// <summary>
        /// Get the recent history player's ratio(1.0 default for a player who doesn't play at all).
        /// </summary>
        public float WL_rolling
        {
            get
            {
                // instead of using all previous history, we only look at last times
                if (matchHistoryRolling.Count < matchHistoryRollingSize)
                {
                    return 1;
                }
                else
                {
                    int lost = 0, win = 0;
                    foreach (var m in matchHistoryRolling)
                    {
                        if (m.result == MatchResult.Team1Win)
                        {
                            win++;
                        }
                        else if (m.result == MatchResult.Team2Win)
                        {
                            lost++;
                        }
                    }

                    if (lost == 0) //player hasn't lost any game
                    {
                        // With no losses, matchHistoryRollingSize (10) stands in for an unbounded
                        // ratio, even when all games were draws.
                        return matchHistoryRollingSize;
                    }

                    return (float)win / lost;
                }
            }
        }

        public void Write(MyStreamWriter writer)
        {
            writer.WriteTabbedLine(string.Format("ID {0} (R D)est ({1} {2}) W/L {3} W/Lroll {4}", ID, (int)rating_estimated, (int)deviation_estimated, WL_global, WL_rolling));
        }

        public void UpdateFromHistoryAndClearHistory(Glicko glicko, UpdateMethod updateMethod, float minDeviation)
        {
            glicko.UpdatePlayerFromHistory(this, updateMethod, minDeviation);
            // The history is cleared only after the update has read it; the rolling window stays.
            matchHistory.Clear();
        }
        public void UpdateFromHistoryAndClearHistory(Glicko glicko)
        {
            UpdateFromHistoryAndClearHistory(glicko, UpdateMethod.SameDeltaForEveryTeammate, Glicko.MinDeviation);
        }

        public Team Team
        {
            set
            {
                // Keeps Team.players and this field in step: leaves the old team's list before
                // joining the new one.
                if (team == value) return;
                if (team != null)
                {
                    team.players.Remove(this);
                }
                team = value;
                if (team != null)
                {
                    team.players.Add(this);
                }
            }
        }
    }
}
