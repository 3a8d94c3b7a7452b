/*
 * A catch-liner check holding three float thresholds. Although it is named a config and tagged
 * with the CatchLiner type and a JSON path, it derives from CommentaryConditionalCheck, with T
 * limited to catch-liner request args.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Casper;

namespace Game
{
    [CommentaryConfigType((int)CommentaryType.CatchLiner)]
    [ConfigTypeScriptingStyle(ScriptingStyle.MonoBehaviour)]
    [DataSource("Config", "CommentaryConfigs/EventCommentary/CatchLinerCommentaryConfig.json")]
    public class CatchLinerCommentaryConfig<T> : CommentaryConditionalCheck<T> where T : BaseballEventArgs.RequestCatchLinerCommentaryArgs
    {
        /// <summary>
        /// These setters have lowercase names, unlike most in this namespace, while the fields they
        /// write are m_Magnitude, m_YAxisMax and m_YAxisMin.
        /// </summary>
        public float magnitude { set => m_Magnitude = value; }
        public float yAxisMax { set => m_YAxisMax = value; }
        public float yAxisMin { set => m_YAxisMin = value; }
    }
}
