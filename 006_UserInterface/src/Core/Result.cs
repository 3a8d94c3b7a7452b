namespace UserInterface.Core
{
    /// <summary>
    /// The result of a home-run match as the game-over screen reads it (GameContext.GameplayContext.Result).
    /// Game.Result is the first commit's home/away/draw value; this is the other version's record of a match.
    /// </summary>
    public class Result
    {
        /// <summary>Whether player 1 won.</summary>
        public bool IsVictory { get; set; }

        public Participant winner { get; set; }

        public Participant loser { get; set; }

        /// <summary>The home runs of player 1 and of player 2.</summary>
        public int TotalScorePlayer1 { get; set; }

        public int TotalScorePlayer2 { get; set; }

        /// <summary>The streak of home runs reached in this match, and the one held before it.</summary>
        public int CurrentStreak { get; set; }

        public int Homerun_PreviousStreak { get; set; }

        /// <summary>The opponent team of the streak (an index of the database's clubs).</summary>
        public int Homerun_StreakOpponentTeamId { get; set; }

        /// <summary>The picture shown behind the win animation.</summary>
        public string WinOpponentBG { get; set; }
    }

    /// <summary>A side of a match: the team it plays for (an index of the database's clubs).</summary>
    public class Participant
    {
        public int AssignedTeam { get; set; }
    }
}
