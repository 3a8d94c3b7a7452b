using System;
using Game;

namespace UserInterface
{
    /// <summary>The goal manager's debug request to generate a goal again, and the quest-progress hand-over.</summary>
    public partial class MainBridgeComponent
    {
        /// <summary>A debug request to drop one goal of a pool ("GENERATE_DAILY", ...; event or not) so it is generated again.</summary>
        public event Action<string, bool> OnDebugForceGenerateGoal;

        /// <summary>Called with a mini-game's quest-progress event: the event, its sender and its arguments.</summary>
        public Action<object, SharedObjectId, GameEventArgs> OnQuestProgressTriggered = delegate { };
    }
}
