/*
 * Base for sequences that run alongside a popup. OnEnter pushes a popup of m_uiStateType with
 * m_callbackOnInvoke before the base entry, and Update finishes the sequence once the current
 * updating moment completes. Subclasses set the protected fields before calling base.OnEnter.
 */
using DB;
using UserInterface;

namespace Game
{
    public abstract class VisualSequenceGeneric : VisualSequence
    {
        public delegate void GenericCallback(object invoker, object ret);

        protected GameUIStateType m_uiStateType = GameUIStateType.Generic;
        /// <summary>
        /// Returned by SequenceType; it stays Generic unless a subclass assigns it.
        /// </summary>
        protected VisualSequenceType m_sequenceType = VisualSequenceType.Generic;
        /// <summary>
        /// Passed to PushPopup as is; it is null unless a subclass sets it.
        /// </summary>
        protected GenericCallback m_callbackOnInvoke;

        public override VisualSequenceType SequenceType
        {
            get { return m_sequenceType; }
        }

        #region IGameStateHandler Implementation [3]

        public override void OnEnter(IGameState state)
        {
            var uiState = state.UserInterface;
            uiState.PushPopup(m_uiStateType, m_callbackOnInvoke);
            base.OnEnter(state);
        }

        public override void OnExit(IGameState state)
        {
        }

        public override void Update(IGameState state, float dt)
        {
            if (IsCurrentUpdatingMomentComplete())
            {
                FinishSequence();
            }
        }

        #endregion
    }
}
