/*
 * Commentary config for the ReflexCatchMoment type, in MonoBehaviour style and tied to its JSON
 * file. It is typed to reflex-catch request args and takes its condition through a write-only
 * setter.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using System;

namespace Game
{
    [Traceable]
    [CommentaryConfigType((int)CommentaryType.ReflexCatchMoment)]
    [ConfigTypeScriptingStyle(ScriptingStyle.MonoBehaviour)]
    [DataSource("Config", "CommentaryConfigs/ReflexCatchMomentCommentaryConfig.json")]
    [Serializable]
    public class ReflexCatchMomentCommentaryConfig : CommentaryConfig<BaseballEventArgs.RequestReflexCatchMomentCommentaryArgs>
    {
        public CommentaryConditionalCheck<BaseballEventArgs.RequestReflexCatchMomentCommentaryArgs> Condition { set => m_Condition = value; }
    }
}
