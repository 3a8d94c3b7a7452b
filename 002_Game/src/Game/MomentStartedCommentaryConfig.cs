/*
 * Commentary config for the MomentStarted type, in MonoBehaviour style and tied to its JSON file.
 * It is typed to MomentStartedCommentaryArgs and takes its condition through a write-only setter.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using System;

namespace Game
{
    [Traceable]
    [CommentaryConfigType((int)CommentaryType.MomentStarted)]
    [ConfigTypeScriptingStyle(ScriptingStyle.MonoBehaviour)]
    [DataSource("Config", "CommentaryConfigs/MomentStartedCommentaryConfig.json")]
    [Serializable]
    public class MomentStartedCommentaryConfig : CommentaryConfig<BaseballEventArgs.MomentStartedCommentaryArgs>
    {
        public CommentaryConditionalCheck<BaseballEventArgs.MomentStartedCommentaryArgs> Condition { set => m_Condition = value; }
    }
}
