/*
 * Animates menu level progress bars and lays them out in a row. On its first Progress assignment,
 * LevelProgressBar only sets up its bar. After that, each assignment starts a ProgressTimer that
 * tweens the bar ratio and the shown number. A level change runs in two phases: first to the end
 * of the bar, then a rebuild for the new level and a sweep to the target. Subclasses such as
 * PlayerLevel draw the level and fraction text. ProgressionBar owns three bars, feeds them from
 * the bridge once AddListeners has run, and reports each finished animation as the flag of the bar
 * that sent it.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;

namespace UserInterface.Shared.Menus
{

    public abstract class LevelProgressBar : MovieClip
    {
        /// <summary>
        /// Duration passed to ProgressTimer.Start for a full-bar sweep. Partial sweeps scale it by
        /// the ratio covered, so going from ratio 0.6 to the end takes 400.
        /// </summary>
        private const uint AnimationTime = 1000;

        private BridgeTypes.LevelProgress _progress;
        public BridgeTypes.LevelProgress Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;

                // The first assignment only records the state and draws it, with no animation.
                if (_initialized)
                {
                    // Level up. Sweep from the current value to the old maximum (ratio 1), then
                    // IncreaseLevel takes the new level's values from _progress. From ratio 0.6,
                    // _ratioDifference is 0.4 and the duration is 400.
                    if (value.level > _currentLevel)
                    {
                        _previousProgress = _currentProgress;
                        _progressDifference = _currentMaximum - _previousProgress;

                        _previousRatio = ProgressBar.Ratio;
                        _ratioDifference = 1 - ProgressBar.Ratio;

                        ProgressTimer.Start((uint)(_ratioDifference * AnimationTime), IncreaseLevel, SetProgress);
                    }
                    else if (value.level < _currentLevel)
                    {
                        // Level down. Sweep to the old minimum (ratio 0), then DecreaseLevel
                        // continues. _ratioDifference is negative here, so it is negated to get a
                        // positive duration.
                        _previousProgress = _currentProgress;
                        _progressDifference = _currentMinimum - _previousProgress;

                        _previousRatio = ProgressBar.Ratio;
                        _ratioDifference = -ProgressBar.Ratio;

                        ProgressTimer.Start((uint)(-_ratioDifference * AnimationTime), DecreaseLevel, SetProgress);
                    }
                    else
                    {
                        _previousProgress = _currentProgress;
                        _progress.progress = value.progress;
                        _progressDifference = _progress.progress - _previousProgress;

                        _previousRatio = ProgressBar.Ratio;
                        // For the same level, the ratio change is the progress change over the
                        // level span. With span 0..200 and progress going from 50 to 150, the
                        // difference is 100 and the ratio change is 0.5. This case always takes
                        // the full AnimationTime.
                        _ratioDifference = ((_progressDifference * 1f) / (_progress.maximum - value.minimum));

                        ProgressTimer.Start(AnimationTime, EndAnimation, SetProgress);
                    }
                }
                else
                {
                    // Without animation, record the state, configure the bar, and draw the text
                    // through SetLanguage before marking the bar initialized.
                    _currentLevel = _progress.level;

                    _currentMinimum = _progress.minimum;
                    _currentMaximum = _progress.maximum;

                    _currentProgress = _progress.progress;

                    ProgressBar.Setup(new ProgressBar.Config
                    {
                        Maximum = _currentMaximum,
                        Minimum = _currentMinimum,
                        Value = _currentProgress
                    });

                    SetLanguage();

                    _initialized = true;
                }
            }
        }

        /// <summary>
        /// Redraws the level and fraction text from the stored state. ProgressionBar calls it when
        /// the language changes.
        /// </summary>
        public virtual void SetLanguage()
        {
            SetLevel(_currentLevel);
            SetProgress(_currentMinimum, _currentMaximum, _currentProgress);
        }

        /// <summary>
        /// Right edge of the inner bar. ProgressionBar.Realign places the next bar from this value.
        /// </summary>
        public override float Width
        {
            get { return ProgressBar.X + ProgressBar.Width; }
        }

        public delegate void ProgressionEvent(LevelProgressBar sender);
        public event ProgressionEvent AnimationEnded;

        /// <summary>
        /// A subclass has to assign this before the first Progress assignment, because setup and
        /// animation read it. PlayerLevel assigns it in its constructor.
        /// </summary>
        protected ProgressBar ProgressBar { get; set; }

        protected abstract void SetLevel(int level);
        protected abstract void SetProgress(int minimum, int maximum, int progress);

        private int _currentLevel;
        private int _currentMaximum;
        private int _currentMinimum;
        private int _currentProgress;
        /// <summary>
        /// Start value of the running tween. SetProgress adds timer.Progress times
        /// _progressDifference to it.
        /// </summary>
        private int _previousProgress;
        private int _progressDifference;

        /// <summary>
        /// Start ratio and ratio change of the running tween, used the same way for
        /// ProgressBar.Ratio.
        /// </summary>
        private float _previousRatio;
        private float _ratioDifference;

        private bool _initialized;

        /// <summary>
        /// Second phase of a level up. It rebuilds the bar at the new level's minimum (ratio 0) and
        /// tweens to the target. For min 100, max 300 and progress 150, the difference is 50, the
        /// ratio change 0.25 and the duration 250.
        /// </summary>
        private void IncreaseLevel(ProgressTimer timer, object param)
        {
            _currentLevel = _progress.level;

            _currentMinimum = _progress.minimum;
            _currentMaximum = _progress.maximum;

            ProgressBar.Setup(new ProgressBar.Config
            {
                Maximum = _currentMaximum,
                Minimum = _currentMinimum,
                Value = _currentMinimum
            });

            _previousProgress = _currentMinimum;
            _progressDifference = _progress.progress - _previousProgress;
            _ratioDifference = ((_progressDifference * 1f) / (_currentMaximum - _currentMinimum));

            _previousRatio = 0f;

            SetLevel(_currentLevel);

            ProgressTimer.Start((uint)Math.Abs(_ratioDifference * AnimationTime), EndAnimation, SetProgress);
        }

        /// <summary>
        /// Mirror of IncreaseLevel. It starts at the new maximum (ratio 1) and the differences come
        /// out negative. For min 0, max 100 and progress 80, the difference is -20 and the ratio
        /// change -0.2. Math.Abs turns that into a duration of 200.
        /// </summary>
        private void DecreaseLevel(ProgressTimer timer, object param)
        {
            _currentLevel = _progress.level;

            _currentMinimum = _progress.minimum;
            _currentMaximum = _progress.maximum;

            ProgressBar.Setup(new ProgressBar.Config
            {
                Maximum = _currentMaximum,
                Minimum = _currentMinimum,
                Value = _currentMaximum
            });

            _previousProgress = _currentMaximum;
            _progressDifference = _progress.progress - _previousProgress;
            _ratioDifference = ((_progressDifference * 1f) / (_currentMaximum - _currentMinimum));

            _previousRatio = 1f;

            SetLevel(_currentLevel);

            ProgressTimer.Start((uint)Math.Abs(_ratioDifference * AnimationTime), EndAnimation, SetProgress);
        }

        /// <summary>
        /// Raised at the end of the last phase, so ProgressionBar can tell which bar finished.
        /// </summary>
        private void EndAnimation(ProgressTimer timer, object param)
        {
            if (AnimationEnded != null)
                AnimationEnded(this);
        }

        /// <summary>
        /// Tick callback. It interpolates linearly by timer.Progress: at 0 it shows the start
        /// values, and at 1 the start plus the full difference. The int cast truncates toward zero.
        /// </summary>
        private void SetProgress(ProgressTimer timer, object param)
        {
            _currentProgress = (int)(timer.Progress * _progressDifference) + _previousProgress;
            ProgressBar.Ratio = timer.Progress * _ratioDifference + _previousRatio;
            SetProgress(_currentMinimum, _currentMaximum, _currentProgress);
        }
    }

    public class MenuBackground : MovieClip
    {

        /// <summary>
        /// Fits the width and copies the horizontal scale to the vertical one, so the aspect ratio
        /// is kept.
        /// </summary>
        public void Resize(float width, float height)
        {
            Width = width;
            ScaleY = ScaleX;
        }
    }

    public class PageTitle : SharedComponents.UserInterface.Text.LocalizedTextBox
    {
        public PageTitle()
            : base((Ixtarex.Casper.Text.TextBox.Format)null)
        {
        }
    }

    public class PlayerLevel : LevelProgressBar
    {
        public Ixtarex.Engine.UI.Flash.Text.Textfield levelValue;
        public Ixtarex.Engine.UI.Flash.Text.Textfield levelProgress;
        public PlayerProgress progressBar;

        private readonly Ixtarex.Casper.Text.TextBox _levelValue;
        private readonly Ixtarex.Casper.Text.TextBox _levelProgress;

        /// <summary>
        /// Reads the child fields levelValue, levelProgress and progressBar, so they need to be set
        /// by the time this body runs.
        /// </summary>
        public PlayerLevel()
        {
            ProgressBar = progressBar;

            _levelValue = new Ixtarex.Casper.Text.TextBox(levelValue);
            // ContainText lets the fraction's box size itself to its text.
            _levelProgress = new Ixtarex.Casper.Text.TextBox(levelProgress,
                new Ixtarex.Casper.Text.TextBox.Format
                {
                    WidthAdjustment = Ixtarex.Casper.Text.TextBox.AdjustmentType.ContainText
                }
            );
        }

        protected override void SetLevel(int level)
        {
            _levelValue.Text = Strings.GlobalStrings.FormatNumber(level);
        }

        protected override void SetProgress(int minimum, int maximum, int progress)
        {
            // Shows progress over maximum. The minimum is not shown.
            _levelProgress.Text = Strings.GlobalStrings.FormatFraction(progress, maximum, false);
        }
    }

    public class PlayerProgress : ProgressBar
    {
        public PlayerProgress()
            : base(0, new Config
            {
                Margin = 2
            })
        {
        }
    }

    public class ProgressionBar : MovieClip
    {
        /// <summary>
        /// Flags, so several bars can be chosen at once, e.g. PlayerLevel | LeagueLevel shows two.
        /// </summary>
        [Flags]
        public enum Elements
        {
            None = 0,
            PlayerLevel = 1 << 0,
            SponsorLevel = 1 << 1,
            LeagueLevel = 1 << 2,

            All = PlayerLevel | SponsorLevel | LeagueLevel
        };

        public delegate void ProgressionEvent(Elements progressionType);
        public event ProgressionEvent ProgressionAnimationEnded;

        public PlayerLevel playerLevel;
        public SponsorLevel sponsorLevel;
        public LeagueLevel leagueLevel;
        public MovieClip btnSettings;

        private readonly float _spacing;
        private MainBridgeComponent _bridge;

        /// <summary>
        /// Maps each bar back to its flag for OnAnimationEnded.
        /// </summary>
        private readonly Dictionary<LevelProgressBar, Elements> _elements = new Dictionary<LevelProgressBar, Elements>();

        public ProgressionBar()
        {
            _elements[playerLevel] = Elements.PlayerLevel;
            _elements[sponsorLevel] = Elements.SponsorLevel;
            _elements[leagueLevel] = Elements.LeagueLevel;

            // Gap taken from the layout in which the clip was placed, before any visibility
            // change. Realign reuses it between every pair of bars.
            _spacing = sponsorLevel.X - playerLevel.X - playerLevel.Width;
            SetVisibleElements(Elements.LeagueLevel);

            Realign();
        }

        public void SetVisibleElements(Elements value)
        {
            playerLevel.Visible = (value & Elements.PlayerLevel) != 0;
            sponsorLevel.Visible = (value & Elements.SponsorLevel) != 0;
            leagueLevel.Visible = (value & Elements.LeagueLevel) != 0;

            Realign();
        }

        /// <summary>
        /// Chains each bar off its left neighbour whether visible or not. With spacing 10, player
        /// at X 0 and width 100, sponsor goes to 110. With sponsor width 80, league goes to 200.
        /// Only when both left bars are hidden does league move to the player's X.
        /// </summary>
        public void Realign()
        {
            sponsorLevel.X = playerLevel.X + playerLevel.Width + _spacing;
            leagueLevel.X = sponsorLevel.X + sponsorLevel.Width + _spacing;

            if (!playerLevel.Visible && !sponsorLevel.Visible)
                leagueLevel.X = playerLevel.X;
        }

        /// <summary>
        /// Must run before RemoveListeners, which uses the _bridge found here. Removal works
        /// because delegates with the same target and method compare equal.
        /// </summary>
        public void AddListeners()
        {
            _bridge = BridgeExtension.GetBridge<MainBridgeComponent>(this);
            _bridge.PlayerProgressProvided += new MainBridgeComponent.ProvidePlayerProgressDelegate(SetProgress);

            playerLevel.AnimationEnded += OnAnimationEnded;
            sponsorLevel.AnimationEnded += OnAnimationEnded;
            leagueLevel.AnimationEnded += OnAnimationEnded;
        }

        public void RemoveListeners()
        {
            _bridge.PlayerProgressProvided -= new MainBridgeComponent.ProvidePlayerProgressDelegate(SetProgress);

            playerLevel.AnimationEnded -= OnAnimationEnded;
            sponsorLevel.AnimationEnded -= OnAnimationEnded;
            leagueLevel.AnimationEnded -= OnAnimationEnded;
        }

        /// <summary>
        /// Redraws the text of each bar, then lays the bars out again.
        /// </summary>
        public void SetLanguage()
        {
            leagueLevel.SetLanguage();
            playerLevel.SetLanguage();
            sponsorLevel.SetLanguage();

            Realign();
        }

        public BridgeTypes.LevelProgress PlayerProgress
        {
            get { return playerLevel.Progress; }
            set { playerLevel.Progress = value; }
        }

        public BridgeTypes.LevelProgress SponsorProgress
        {
            get { return sponsorLevel.Progress; }
            set { sponsorLevel.Progress = value; }
        }

        public BridgeTypes.LevelProgress LeagueProgress
        {
            get { return leagueLevel.Progress; }
            set { leagueLevel.Progress = value; }
        }

        /// <summary>
        /// Bridge handler. Each assignment may start that bar's own animation.
        /// </summary>
        private void SetProgress(BridgeTypes.LevelProgress playerProgress, BridgeTypes.LevelProgress sponsorProgress, BridgeTypes.LevelProgress leagueProgress)
        {
            PlayerProgress = playerProgress;
            SponsorProgress = sponsorProgress;
            LeagueProgress = leagueProgress;
        }

        /// <summary>
        /// The dictionary lookup throws KeyNotFoundException for a sender that was not registered
        /// in the constructor.
        /// </summary>
        private void OnAnimationEnded(LevelProgressBar sender)
        {
            if (ProgressionAnimationEnded != null)
                ProgressionAnimationEnded(_elements[sender]);
        }
    }
}
