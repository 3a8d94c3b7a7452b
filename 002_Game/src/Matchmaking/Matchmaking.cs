/*
 * Match outcomes and options for how per-player updates are computed.
 */
namespace Matchmaking {
    
    
    public enum MatchResult {
        
        Team1Win,
        
        Team2Win,
        
        Draw,
        
        /// <summary>
        /// Win and Lose reuse the values of Team1Win and Team2Win, so they compare equal.
        /// </summary>
        Win = Team1Win,
        
        Lose = Team2Win,
    }
    
    
    public enum UpdateMethod {
        
        PlayerVsAverageTeam,
        
        PlayerVsAllIndividuals,
        
        SameDeltaForEveryTeammate,
    }
}
