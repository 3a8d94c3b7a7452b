/*
 * Declares four subclasses of ScoreboardElement that add no members of their own.
 * ScoreboardElement itself is a MovieClip that also implements IAnimateElement and keeps a
 * nullable last-enabled state behind a write-only property.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Scores
{
    public class ScoreboardInningsIndicator : ScoreboardElement
    {
    }

    public class ScoreboardGreenDot : ScoreboardElement
    {
    }

    public class ScoreboardYellowDot : ScoreboardElement
    {
    }

    public class ScoreboardRedDot : ScoreboardElement
    {
    }

    public class ScoreboardElement : MovieClip , UserInterface.Core.Config.IAnimateElement
    {
        /// <summary>
        /// Nullable, so its starting value is null, which is distinct from both true and false.
        /// </summary>
        private bool? lastEnabledState;

        /// <summary>
        /// Write-only because there is no getter.
        /// </summary>
        public bool? LastEnabledState
        {
            set
            {
            }
        }
    }
}
