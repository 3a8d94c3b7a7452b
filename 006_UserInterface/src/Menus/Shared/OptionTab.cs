/*
 * Tab button that shows one of a set of named icon frames, an optional "new" marker, and an "on"
 * or "off" main frame chosen by state.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared
{
    public partial class OptionTab : TabAudioButton
    {
        /// <summary>
        /// Frame labels meant for SetIcon; SetIcon passes any string straight to the icon clip, so
        /// a value must match a frame label in the icon clip.
        /// </summary>
        public const string ABOUT_FRAME = "info";
        public const string GAME_SETTINGS_FRAME = "settings";
        public const string LANGUAGE_FRAME = "language";
        public const string BATTING_FRAME = "batting";
        public const string PITCHING_FRAME = "pitching";
        public const string TUTORIAL_FRAME = "tutorial";
        public const string CAREER_FRAME = "career";
        public const string TIPS_FRAME = "tips";
        public const string HOMERUN_FRAME = "HomeRun";
        public const string QUEST_DAILY = "dailyQuest";
        public const string QUEST_WEEKLY = "weeklyQuest";
        public const string QUEST_MONTHLY = "monthlyQuest";
        public const string DAILY_LOGIN = "dailyLogin";

        private readonly MovieClip _mainTabButton;
        private readonly MovieClip _icon;
        private readonly MovieClip _newMarker;

        public void SetIcon(string iconFrame)
        {
            _icon.gotoAndStop(iconFrame);
        }
        
        /// <summary>
        /// Does nothing when _newMarker is null, so callers need not check for a marker first.
        /// </summary>
        public void ShowNewMarker(bool show)
        {
            if (_newMarker != null)
            {
                _newMarker.visible = show;
            }
        }
        
        public override string State {
            set {
                switch (value)
                {
                    // Rollover, selected and disabled show "on"; everything else, including
                    // normal, shows "off".
                    case cButton.STATE_ROLLOVER:
                    case cButton.STATE_SELECTED:
                    case cButton.STATE_DISABLED:
                        _mainTabButton.gotoAndStop("on");
                        break;
                    default:
                        _mainTabButton.gotoAndStop("off");
                        break;
                }
            }
        }
    }

}
