/*
 * Commentary config for the OnPreviousToCloseCallOut type. Its OnStart marks the thrower exclusive
 * before the base start runs and clears that mark once the commentary promise settles.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using System;

namespace Game
{
    [Traceable]
    [CommentaryConfigType((int)CommentaryType.OnPreviousToCloseCallOut)]
    [ConfigTypeScriptingStyle(ScriptingStyle.ScriptableObject)]
    [DataSource("Config", "CommentaryConfigs/OnPreviousToCloseCallOutConfig.json")]
    [Serializable]
    public class OnPreviousToCloseCallOutConfig : CommentaryConfig<BaseballEventArgs.RequestOnPreviousToCloseCallOutCommentaryArgs>
    {
        public CommentaryConditionalCheck<BaseballEventArgs.RequestOnPreviousToCloseCallOutCommentaryArgs> Condition { set => m_Condition = value; }

        public override void OnStart()
        {
            // The flag is set before base.OnStart, so it is already on for anything the base start
            // does.
            m_Thrower.SetExclusiveFlag(true);

            base.OnStart();

            // This runs later, when the promise settles, so m_Thrower is checked for null because
            // the field may no longer hold the thrower.
            void RemoveExclusiveFlag()
            {
                if (m_Thrower != null)
                {
                    m_Thrower.SetExclusiveFlag(false);
                }
            }

            // The promise is read only after base.OnStart returns. Finally runs the cleanup
            // however the promise ends, so the exclusive flag is cleared in both cases.
            m_CommentaryPromise
                .Finally(RemoveExclusiveFlag);
        }
    }
}
