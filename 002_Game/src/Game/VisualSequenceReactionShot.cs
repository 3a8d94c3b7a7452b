/*
 * Runs a reaction shot staged by a ReactionShotTrigger component. TriggerReactionShot builds the
 * trigger from m_reactionInfo and the moment properties, hides the objects that would block the
 * shot, unhides the trigger's child objects in the hierarchy, and offsets the batter. While a
 * trigger exists, each Update applies the trigger's speed to the batter animation and calls the
 * update callback. The sequence finishes when the current moment completes, or through
 * EndSequenceHandler when the trigger reports completion. UntriggerReactionShot undoes the staging
 * and is reached from both EndSequenceHandler and OnExit.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.Cutscenes;
using Ixtarex.Engine.Logging;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using UserInterface;

namespace Game
{
    public class VisualSequenceReactionShot : VisualSequence
    {
        private ReactionShotInfo m_reactionInfo;
        private List<AthleteVisual> m_athletesInvolved;
        private List<ClientGameObject> m_objectsToHide;
        private ReactionShotTrigger m_trigger;
        private ReactionShotTrigger.ReactionShotEnter m_onEnter;
        private ReactionShotTrigger.ReactionShotUpdate m_onUpdate;
        private ReactionShotTrigger.ReactionShotEvent m_onComplete;
        private Dictionary<string, object> m_momentProperties;
        /// <summary>
        /// Object taken from the moment properties under GENERATED_HOLDER; it is destroyed when the
        /// shot is untriggered.
        /// </summary>
        private Ixtarex.Engine.GameObject m_generatedHolder;


        public override VisualSequenceType SequenceType => VisualSequenceType.ReactionShot;
        protected override List<AthleteVisual> AthletesInvolvedInSequence => m_athletesInvolved;

        //--------------------------------------------------------------------------
        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);
            // Tested through the trigger's boolean conversion, so the speed and callback run only
            // while a trigger is set.
            if (m_trigger)
            {
                // Applied on every frame so that the batter animation follows the trigger's
                // current Speed.
                m_trigger.BatterVisual.animation.SetAnimationSpeed(m_trigger.Speed);

                if (m_onUpdate != null)
                    m_onUpdate(m_trigger);
            }

            if (IsCurrentUpdatingMomentComplete())
            {
                FinishSequence();
            }
        }

        //--------------------------------------------------------------------------
        public override void OnEnter(IGameState state)
        {
            // The enter, update and complete callbacks are bound before base.OnEnter, so they are
            // in place by the time that call runs.
            m_onEnter = OnEnterHandler;
            m_onUpdate = OnUpdateHandler;
            m_onComplete = OnCompleteHandler;
            base.OnEnter(state);
        }

        //--------------------------------------------------------------------------
        public override void OnExit(IGameState state)
        {
            UntriggerReactionShot();

        }

        //--------------------------------------------------------------------------
        protected void TriggerReactionShot()
        {
            if (m_reactionInfo != null)
            {
                Ixtarex.Engine.GameObject GObj = new Ixtarex.Engine.GameObject();
                GObj.AddComponent(typeof(ReactionShotTrigger));

                var reactionShotTrigger = GObj.GetComponent(typeof(ReactionShotTrigger)) as ReactionShotTrigger;
                // Init receives the shot info and the moment properties; the completion delegate
                // set next routes the trigger's end into EndSequenceHandler.
                reactionShotTrigger.Init(m_reactionInfo, m_momentProperties);

                reactionShotTrigger.setOnCompleteDelegate(EndSequenceHandler);
                m_trigger = reactionShotTrigger;

                var batterVisualTransform = m_trigger.BatterVisual.transform;

                // The list of currently visible objects is kept so that UntriggerReactionShot can
                // show exactly these objects again.
                m_objectsToHide = ActionHideTargetObjects.GetVisibleObjectsToBeHidden(m_reactionInfo);
                ActionHideTargetObjects.HideObjects(m_objectsToHide);

                if (m_trigger.Child1)
                {
                    // Clearing only HideInHierarchy with &= ~ leaves every other flag on the child
                    // unchanged; UntriggerReactionShot sets the flag again with |=.
                    m_trigger.Child1.hideFlags &= ~HideFlags.HideInHierarchy;
                }
                if (m_trigger.Child2)
                {
                    m_trigger.Child2.hideFlags &= ~HideFlags.HideInHierarchy;
                }
                batterVisualTransform.Translate(m_reactionInfo.BatterPositionOffset);
            }

            // When moment properties exist they must contain the GENERATED_HOLDER key, because the
            // dictionary indexer throws KeyNotFoundException for a missing key; a value that is
            // not a GameObject becomes null.
            m_generatedHolder = m_momentProperties != null ? m_momentProperties[ReactionShotInfo.GENERATED_HOLDER] as Ixtarex.Engine.GameObject : null;
        }


        //--------------------------------------------------------------------------
        protected void UntriggerReactionShot()
        {
            // Hidden objects are shown again before the trigger check, so they return even if no
            // trigger was set.
            if (m_objectsToHide != null) { ActionHideTargetObjects.ShowObjects(m_objectsToHide); }

            if (m_trigger)
            {
                // Gives the batter back to physics by clearing isKinematic.
                m_trigger.BatterVisual.isKinematic = false;


                if (m_trigger.Child1)
                {
                    m_trigger.Child1.hideFlags |= HideFlags.HideInHierarchy;
                }
                if (m_trigger.Child2)
                {
                    m_trigger.Child2.hideFlags |= HideFlags.HideInHierarchy;
                }


                // When the trigger asks for it, the ball is hidden once the shot ends.
                if (m_trigger.HideBallCutscene)
                {
                    BallVisual ballVisual = AppManager.Service<BallVisualController>().Ball;
                    ballVisual.HideBall();
                }
                if (m_generatedHolder != null)
                {
                    GameObjectManager.Destroy(m_generatedHolder);
                }
            }
        }

        //--------------------------------------------------------------------------
        private void EndSequenceHandler(ReactionShotTrigger trigger)
        {
            // Staging is undone before FinishSequence, so the scene is restored when the sequence
            // ends.
            UntriggerReactionShot();
            FinishSequence();
        }
    }
}
