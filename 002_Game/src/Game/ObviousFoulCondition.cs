/*
 * Action-flow check that holds one write-only bool, m_IsObviousFoul, and is marked Serializable.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Util;
using System;
using static Game.BaseballPitcher;

namespace Game
{
    [Serializable]
    public class ObviousFoulCondition : CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public bool IsObviousFoul { set => m_IsObviousFoul = value; }
    }
}
