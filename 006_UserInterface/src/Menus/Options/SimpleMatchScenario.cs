using System.Collections.Generic;

namespace UserInterface.Menus.Options
{
    /// <summary>Builds the steps of a simple match flow (the settings menu's FTUE: first innings, then training).</summary>
    public class SimpleMatchScenario
    {
        /// <summary>One step of a simple match flow, with the match it is played with.</summary>
        public class StateObj
        {
            public enum GameMode
            {
                GAME_MODE_TUTORIAL,
            }

            /// <summary>The step: "FirstInnings", or the training shot id of a training step.</summary>
            public string State;
            public int LocationCode;
            public DB.PitchType Pitch;
            public object Overs;
            public global::Game.HomeOrAway HomeOrAway;
            public global::Game.HomeOrAway OpponentHomeOrAway;
            public object Team;
            public GameMode Mode;
        }

        /// <summary>Adds the first-innings step of a match with these settings to the states.</summary>
        public static void BuildStateForFirstInnings(int locationCode, DB.PitchType pitch, object overs, global::Game.HomeOrAway homeOrAway,
            global::Game.HomeOrAway opponentHomeOrAway, object team, StateObj.GameMode mode, List<StateObj> states)
        {
            states.Add(new StateObj
            {
                State = "FirstInnings",
                LocationCode = locationCode,
                Pitch = pitch,
                Overs = overs,
                HomeOrAway = homeOrAway,
                OpponentHomeOrAway = opponentHomeOrAway,
                Team = team,
                Mode = mode,
            });
        }

        /// <summary>Adds a training step for the training shot to the states.</summary>
        public static void BuildTrainingFTUE(string trainingShot, List<StateObj> states)
        {
            states.Add(new StateObj { State = trainingShot });
        }
    }
}
