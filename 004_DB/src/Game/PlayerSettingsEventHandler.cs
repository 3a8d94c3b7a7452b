/*
 * Receives setting selections, each with a LinkID: an innings count, a HomeOrAway venue, a stadium
 * id with its index, a difficulty level and a fatigue flag. SetupListeners takes a
 * MainBridgeComponent and a World, while CleanupListeners takes only the bridge.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using Ixtarex.Util;
using UserInterface;

namespace Game
{
    public class PlayerSettingsEventHandler
    {
        protected World world;

        public void OnNumInningsSelected(int value, LinkID linkID)
        {
        }

        public void OnLocationSelected(HomeOrAway value, LinkID linkID)
        {
        }

        public void OnStadiumSelected(Stadium.ID stadiumId, int index, LinkID linkID)
        {
        }

        public void OnDifficultySelected(DifficultyLevel difficulty, LinkID linkID)
        {
        }

        public void OnFatigueSelected(bool value, LinkID linkID)
        {
        }

        public void SetupListeners(MainBridgeComponent bridge, World _world)
        {
        }

        public void CleanupListeners(MainBridgeComponent bridge)
        {
        }
    }
}
