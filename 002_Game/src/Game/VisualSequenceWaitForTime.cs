/*
 * Sequence that waits a set time and then ends. OnEnter resets m_timer to m_waitDuration after the
 * base OnEnter. Each Update runs the base Update, subtracts dt and calls EndSequence once the
 * timer is at or below zero.
 */
using System.Collections.Generic;
using Ixtarex.Util;
using SharedComponents;
using Ixtarex.Sequences;
using Game.Components.Model;
using Ixtarex.VSSFramework;
using Ixtarex.Engine.Resources;

namespace Game
{
    public class VisualSequenceWaitForTime : VisualSequenceGeneric
    {
        private float m_timer;
        private float m_waitDuration;

        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                // No athletes take part in this sequence.
                var athletes = new List<AthleteVisual>();
                return athletes;
            }
        }
        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);
            m_timer -= dt;
            if(m_timer <= 0)
            {
                EndSequence();
            }
        }

        public override void OnEnter(IGameState state)
        {
            base.OnEnter(state);
            m_timer = m_waitDuration;
        }
    }
}
