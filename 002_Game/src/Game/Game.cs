namespace Game
{
    /// <summary>
    /// The game's flow of the other (baseball) version, named by its screens: a transition moves the flow to a state
    /// path such as "Season.IN.Off_Season". It holds the current state path; no baseball flow runs in this build, so
    /// nothing reacts to the new state.
    /// </summary>
    public partial class Game
    {
        /// <summary>The state path the flow is in (null before the first transition).</summary>
        public static string CurrentState { get; private set; }

        /// <summary>Moves the game's flow to the state at this path.</summary>
        public static void PerformTransition(string statePath)
        {
            CurrentState = statePath;
        }
    }
}
