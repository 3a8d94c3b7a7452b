/*
 * Plays a timed script of enable/disable switches and animation clip changes on other game
 * objects. OnActivate resets the clock and the index, applies each start state, and runs
 * UpdateSequence straight away, so items with zero delay fire in the activation frame. OnUpdate
 * adds the frame's delta time, then UpdateSequence moves forward through VFXSequence and applies
 * every item whose delay has elapsed. Null entries, and entries with no target, are skipped. Once
 * the index passes the end, nothing more happens until the component is activated again.
 */
using Game.Base;
using Ixtarex.Engine;
using Ixtarex.Util;
using System;
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace Game.Components.Utils
{
    public class VFXEventSequencer : Component, IFastAccess
    {
        /// <summary>
        /// Applied once per activation. The clip is set only when the target ends up enabled and
        /// the name is non-empty.
        /// </summary>
        public class SequenceItemStartState
        {
            public GameObject TargetItem { get; set; }
            public bool TargetEnabledState { get; set; }
            public string TargetStartAnimation { get; set; }
        }

        /// <summary>
        /// TimeSincePreviouseAction counts from the moment the previous item fell due. Because
        /// surplus time is carried forward, this is not the moment that item actually ran.
        /// </summary>
        public class SequenceItem
        {
            public GameObject TargetItem { get; set; }
            public bool TargetEnabledState { get; set; }
            public Time TimeSincePreviouseAction { get; set; }
            public string AnimationToPlay { get; set; }
        }
        
        /// <summary>
        /// Time accumulated toward the current item's delay.
        /// </summary>
        Time m_timeSinceLastSequenceEvent = Time.Zero;
        /// <summary>
        /// Index of the next item to apply.
        /// </summary>
        int m_currentSequenceIndex = 0;

        public List<SequenceItemStartState> VFXStartState { get; set; } = new List<SequenceItemStartState>();
        public List<SequenceItem> VFXSequence { get; set; } = new List<SequenceItem>();

        public override void OnActivate()
        {
            //Reset time and index
            m_timeSinceLastSequenceEvent = Time.Zero;
            m_currentSequenceIndex = 0;

            //Set object starting states
            for(int stateIdx = 0; stateIdx < VFXStartState.Count; stateIdx++)
            {
                if (VFXStartState[stateIdx] == null || VFXStartState[stateIdx].TargetItem == null)
                    continue;

                // Enabled is assigned before the check below, so clips are only set on objects
                // left enabled.
                VFXStartState[stateIdx].TargetItem.Enabled = VFXStartState[stateIdx].TargetEnabledState;

                if(VFXStartState[stateIdx].TargetItem.Enabled && VFXStartState[stateIdx].TargetStartAnimation != null && VFXStartState[stateIdx].TargetStartAnimation != string.Empty)
                {
                    var animComponent = VFXStartState[stateIdx].TargetItem.GetComponent<EmbeddedAnimatorComponent>();
                    if(animComponent != null)
                    {
                        animComponent.CurrentClipName = VFXStartState[stateIdx].TargetStartAnimation;
                    }
                }
            }

            //Call at least once
            UpdateSequence();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            m_timeSinceLastSequenceEvent += World.DeltaTime;

            //We wrap updating the sequence in a function because we may need to update to the next sequence item in the same frame
            UpdateSequence();
        }

        /// <summary>
        /// Several items can fire in a single call. For example, with delays of 0.5 and 0.2 and 0.8
        /// accumulated, the first fires and leaves 0.3. The second then fires and leaves 0.1, and
        /// the index moves to 2. Skipped entries use up no time.
        /// </summary>
        private void UpdateSequence()
        {
            //Loop until the sequence is complete or the next action is not due yet
            while (m_currentSequenceIndex < VFXSequence.Count)
            {
                //If the current item is skipped for any reason, move on
                if (VFXSequence[m_currentSequenceIndex] == null || VFXSequence[m_currentSequenceIndex].TargetItem == null)
                {
                    m_currentSequenceIndex++;
                    continue;
                }

                //--------------------------
                //Proceed with the action
                //--------------------------
                if (m_timeSinceLastSequenceEvent >= VFXSequence[m_currentSequenceIndex].TimeSincePreviouseAction)
                {
                    // Subtracting the delay, instead of resetting to zero, carries any overshoot
                    // into the next item's wait. This keeps timing from drifting with frame
                    // length.
                    m_timeSinceLastSequenceEvent = m_timeSinceLastSequenceEvent - VFXSequence[m_currentSequenceIndex].TimeSincePreviouseAction;

                    ApplyStateChange(VFXSequence[m_currentSequenceIndex]);

                    // When the index reaches Count, the loop exits at once on every later update.
                    m_currentSequenceIndex++;
                }
                else
                {
                    // The next item is not due yet, so it is checked again next frame with more
                    // accumulated time.
                    return;
                }
            }
        }

        private void ApplyStateChange(SequenceItem item)
        {
            if (item == null || item.TargetItem == null)
                return;

            // If the item disables its target, no animation is set.
            item.TargetItem.Enabled = item.TargetEnabledState;

            if (item.TargetItem.Enabled && item.AnimationToPlay != null && item.AnimationToPlay != string.Empty)
            {
                var animComponent = item.TargetItem.GetComponent<EmbeddedAnimatorComponent>();
                if (animComponent != null)
                {
                    animComponent.CurrentClipName = item.AnimationToPlay;
                }
            }
        }
    }
}
