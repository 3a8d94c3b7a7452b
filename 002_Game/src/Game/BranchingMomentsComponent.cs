/*
 * Moments component that keeps a sequence of MomentConditionalBranch objects and splits its setup
 * in two: Init runs the base Init, which stores the match controller, then registers OnDelayedInit
 * with the entity's RegisterOnAllReplicationsDone hook.
 */
using System.Collections.Generic;

namespace Game
{
    public partial class BranchingMomentsComponent : MomentsComponent
    {
        private IEnumerable<MomentConditionalBranch> m_branches;

        public override void Init(ClientMatchController matchController)
        {
            base.Init(matchController);
            entity.RegisterOnAllReplicationsDone(OnDelayedInit);
        }       
        
        protected override void OnDestroy()
        {
            UnsubscribeEvents();
        }

        public BranchingMomentsComponent()
        {
        }
    }
}
