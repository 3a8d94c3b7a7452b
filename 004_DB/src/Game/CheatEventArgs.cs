/*
 * Wraps a serializable game event payload carrying the id of a stadium to load.
 */
using System;
using Ixtarex.Engine;

namespace Game
{
    public class CheatEventArgs
    {
        [Serializable]
        public class StadiumLoadOverride : GameEventArgs
        {
            public DB.Stadium.ID stadiumToLoad;
        }
    }
}
