using System;

namespace Game
{
    /// <summary>The royal match's events as its HUD listens to them (HUD/HUDBBRoyalMenu): the pitch results, the
    /// pitcher ready, the match's end, the score to beat.</summary>
    public static class GameListeners
    {
        public static class GameEvents
        {
            public static event Action<GameEvent, SharedObjectId, GameEventArgs> BallisticBatterStrike;

            public static event Action<GameEvent, SharedObjectId, GameEventArgs> BallisticBatterBall;

            public static event Action<GameEvent, SharedObjectId, GameEventArgs> BallisticBatterStrikeout;

            public static event Action<GameEvent, SharedObjectId, GameEventArgs> BallisticPitcherReady;

            public static event Action<GameEvent, SharedObjectId, GameEventArgs> BallisticMatchEnded;

            public static event Action<int> SetTargetScore;
        }
    }

    /// <summary>The royal match's flow as its HUD asks it (HUD/HUDBBRoyalMenu): the extra strike and multiplier
    /// rounds, the connection, the return to a level once the match ends.</summary>
    public class GameLogic
    {
        public static GameLogic Instance { get; } = new GameLogic();

        public bool IsExtraStrikeOnGoing { get; set; }

        public bool IsMultiplierOngoing { get; set; }

        /// <summary>The level the match returns to when it ends (null while it plays).</summary>
        public string ReturnLevel { get; private set; }

        public bool ConnectionProblem { get; set; }

        public bool IsThereAnyConnectionProblem()
        {
            return ConnectionProblem;
        }

        public void ReturnToLevel(string level)
        {
            ReturnLevel = level;
        }
    }
}
