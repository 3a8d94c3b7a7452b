/*
 * Commentary config for the AthleteOutOnPlate type, tied to its JSON file by DataSource and typed
 * to out-on-plate request args. Its single condition is assigned only through a write-only setter
 * into m_Condition.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using System;

namespace Game
{
    [Traceable]
    [CommentaryConfigType((int)CommentaryType.AthleteOutOnPlate)]
    [ConfigTypeScriptingStyle(ScriptingStyle.MonoBehaviour)]
    [DataSource("Config", "CommentaryConfigs/AthleteOutOnPlateCommentaryConfig.json")]
    [Serializable]
    public class AthleteOutOnPlateCommentaryConfig : CommentaryConfig<BaseballEventArgs.RequestAthleteOutOnPlateCommentaryArgs>
    {
        public CommentaryConditionalCheck<BaseballEventArgs.RequestAthleteOutOnPlateCommentaryArgs> Condition { set => m_Condition = value; }
    }
}
