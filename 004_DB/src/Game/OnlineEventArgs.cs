/*
 * Container for the payload classes of online match events. Each derives from GameEventArgs and is
 * Serializable, so it can travel inside a GameEventMessage.
 */
using System.Collections.Generic;

namespace Game
{
    public class OnlineEventArgs
    {
        [System.Serializable]
        public class ConnectionStatus : GameEventArgs
        {
            public MatchConnection matchConnection;
        }

        [System.Serializable]
        public class ServerActionRequestResultArgs : GameEventArgs
        {
            public StateActionType actionType;
            /// <summary>
            /// Nests the args of the request that was acted on, so the result can carry them back.
            /// </summary>
            public GameEventArgs providedArgs;
            public MessageTypes messageType;
            /// <summary>
            /// Messages returned with the result, tagged by messageType.
            /// </summary>
            public List<string> messages;
        }

        [System.Serializable]
        public class OpponentStatusArgs : GameEventArgs
        {
            public bool isActive;
        }

        [System.Serializable]
        public class StateTimeArgs : GameEventArgs
        {
            public float stateTime;
        }
    }
}
