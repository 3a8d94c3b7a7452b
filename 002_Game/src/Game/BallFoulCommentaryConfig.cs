/*
 * Commentary config for the BallFoul type, in ScriptableObject style. It uses the shared
 * ActionFlowCommentaryArgs rather than a foul-specific request type, and its condition is set
 * write-only into m_Condition.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using System;

namespace Game
{
    [Traceable]
    [CommentaryConfigType((int)CommentaryType.BallFoul)]
    [ConfigTypeScriptingStyle(ScriptingStyle.ScriptableObject)]
    [DataSource("Config", "CommentaryConfigs/BallFoulCommentaryConfig.json")]
    [Serializable]
    public class BallFoulCommentaryConfig : CommentaryConfig<BaseballEventArgs.ActionFlowCommentaryArgs>
    {
        public CommentaryConditionalCheck<BaseballEventArgs.ActionFlowCommentaryArgs> Condition { set => m_Condition = value; }
    }
}
