/*
 * Replays a recorded snapshot on the batting side instead of reading player input. An Update
 * places the batter and the bat bounds from the stance and hand stored in the snapshot state. It
 * does this only while the controller is idle, the snapshot has events and a bat controller
 * exists. DoRealisticDirection runs on every Update regardless.
 */
using Ixtarex.Casper;
using Game.Sim;
using Ixtarex.Engine.Math;
using Ixtarex.VSSFramework;

namespace Game
{
    public class SnapshotBattingController : BattingController
    {
        public override void Update(float dt)
        {
            if (_battingControllerState == -1 && SnapshotToPlay.Events.Count != 0 && _batController != null)
            {
                bool switchStance = BaseballData.GetBoolValue(FieldName.BATTER_SWITCH_STANCE, SnapshotToPlay.State);

                if (switchStance)
                {
                    TransformSwapStanceToLeftHand();
                }

                // The hand field is keyed by home player slot, and any value other than "R" counts
                // as not right-handed.
                string handValue = BaseballData.GetStringValue(FieldName.BATTER_HAND + "_" + _batController.HomePlayerSlot, SnapshotToPlay.State);
                _battersHand = BaseballConfigComponent.GetCurrentHand(handValue == "R");
                // A left hand takes position index 1 and the right bounds, and every other hand
                // takes index 0 and the left bounds.
                Vector batterPosition = _battersHand == EHand.LeftHand ? _batControllerPositions[1] : _batControllerPositions[0];
                _batController.SetPosition(batterPosition);
                _batterBounds.Bounds = _battersHand == EHand.LeftHand ? BatterBatBoundsRight : BatterBatBoundsLeft;
            }
            
            DoRealisticDirection(dt);
        }
    }
}
