/*
 * Draws a goal's progress bar: a "current / max" text, a mask whose width shows the filled part,
 * and a completed icon. isCompleted either plays the icon's start animation and hides the text, or
 * resets the icon to frame 1 and shows the text.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Options;

namespace UserInterface.Menus.Quest
{
    public partial class QuestProgressBar : MovieClip
    {
        protected const string START_COMPLETE_ICON_ANIMATION = "animationStart";

        protected const string END_COMPLETE_ICON_ANIMATION = "animationEnd";

        /// <summary>
        /// Static, but assigned 300 in every constructor.
        /// </summary>
        private static int PROGRESS_LINE_WIDTH = 0;

        public Textfield progressTf;

        public MovieClip completedIcon;

        public MovieClip progressMask;

        private bool _isCompleted;

        private bool _isClaimed;

        public QuestProgressBar()
        {
            PROGRESS_LINE_WIDTH = 300;
        }

        public bool isCompleted
        {
            set
            {
                if (value)
                {
                    this.completedIcon.gotoAndPlay("animationStart", this.CheckAnimation);
                }
                else
                {
                    // Frame 1 is the icon's resting state when the goal is not completed.
                    this.completedIcon.gotoAndStop(1, 0);
                }
                this.progressTf.visible = !value;
                this._isCompleted = value;
            }
        }

        public bool isClaimed
        {
            set
            {
                this._isClaimed = value;
            }
        }

        private void CheckAnimation(MovieClip movie)
        {
        }

        [FastAccess(Name = "setBarProgress", Level = -1)]
        public void setProgress(int currentProgrees, int maxProgress)
        {
            // Puts spaces around the slash, unlike the monthly bar's "current/max".
            progressTf.text = GameInfo.ConvertToUpperCase(LocalizedText.Get(currentProgrees + " / " + maxProgress));
            progressMask.AlphaTween(1, 98f);
            // The mask fades to alpha 1 on every call and scales against 300, so 3 of 4 gives 300
            // × 0.75 = 225. A max of 0 divides by zero in float.
            progressMask.width = (int)((float)PROGRESS_LINE_WIDTH * ((float)currentProgrees / (float)maxProgress));
        }
    }
}
