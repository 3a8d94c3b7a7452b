/*
 * Extends the generic event moment config so that, when a reaction shot trigger completes, the hit
 * point and hitting plate center of the current ball-hit data are cleared.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using Game.Interactions;

namespace Game
{
	public class PitcherReactionMomentConfig : GenericEventMomentConfig, IFastAccess
    {
        public override void OnComplete(ReactionShotTrigger trigger)
        {
            BallHitActionEventsComponent hitActions = trigger.Component as BallHitActionEventsComponent;

            // If the trigger's component is missing or is not a BallHitActionEventsComponent, the
            // cast yields null and nothing changes.
            if (hitActions == null)
                return;

            BallHitEventData hitData = hitActions.HitData;
            if(hitData != null)
            {
                hitData.HitPoint = null;
                hitData.HittingPlateCenter = null;
            }
        }
    }
}
