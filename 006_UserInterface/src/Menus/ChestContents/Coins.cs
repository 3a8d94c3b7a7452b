/*
 * Plays a coin reward sequence and sounds each stage through the bridge passed to Start. Start
 * shows the clip, sets both counters to their starting values and plays the intro animation, whose
 * anim_end frame script hands off to StartTallyCount. A timer then drives AddToTally, which raises
 * the earned amount in equal steps while the total climbs from the old balance to the new one.
 * Reaching the amount, or an outside call to FinishAdding, writes the final figures and later
 * raises AnimationComplete. The nested clips wrap named child text fields so the counters and
 * titles can be set.
 */
namespace UserInterface.Menus.ChestContents
{
	using System;
	using Ixtarex.Casper.Text;
	using Core;
	using Ixtarex.Aspects;
	using Ixtarex.Casper.Utility;
	using Ixtarex.Engine.UI.Flash.Display;
	using SharedComponents.Localization;
	using SharedComponents.UserInterface.Text;
	using Strings;
	using SharedComponents.UserInterface.Utils;

	public class Coins : MovieClip
    {

        public event Action AnimationComplete = null;
        /// <summary>
        /// Number of timer ticks the tally takes to count from zero to the coin amount; each tick
        /// adds numberOfCoins / Steps.
        /// </summary>
        public const int Steps = 30;
        public CoinAnimation coinAnimation;
        /// <summary>
        /// Set false by Start and true once FinishAdding runs, so callers can tell whether the
        /// final figures are shown.
        /// </summary>
        public bool AnimComplete { get; set; } = false;
        private float _tally = 0;
        private int _softCurrency = 0;
        private int _numberOfCoins = 0;
        private Timer _tallyTimer;
        private MainBridgeComponent _bridge;

        public Coins()
        {
            MovieClipUtils.AddStops(this);
            MovieClipUtils.AddStops(coinAnimation);
        }

        public void SetLanguage()
        {
            coinAnimation.Title.Text = Menus.CoinsTitle.GetLocalizedString();
        }

        public void Start(int numberOfCoins, int CurrentSoftCurrency, MainBridgeComponent bridge)
        {
            Visible = true;
            // Detaches and stops a timer left from an earlier run so its ticks can't keep feeding
            // AddToTally alongside the new one.
            if (_tallyTimer != null)
            {
                _tallyTimer.Tick -= AddToTally;
                _tallyTimer.Stop();
            }
            _tallyTimer = new Timer(50);
            AnimComplete = false;
            _numberOfCoins = numberOfCoins;
            _tally = 0;
            // The passed balance already includes the reward, so the reward is subtracted to show
            // the old balance first; with 500 and 120 the total starts at 380 and climbs to 500.
            _softCurrency = CurrentSoftCurrency - numberOfCoins;
            coinAnimation.coinAmount.Count.Text = GlobalStrings.FormatNumber((int)_tally);
            coinAnimation.coinTotal.Count.Text = GlobalStrings.FormatNumber(_softCurrency);
            GotoAndPlay("anim_start");
            // The tally begins only when the coin animation reaches its anim_end frame.
            coinAnimation.AddFrameScript("anim_end", StartTallyCount);
            coinAnimation.GotoAndPlay("anim_start");
            _bridge = bridge;
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.CoinsAppear]);
        }

        /// <summary>
        /// Reached from AddToTally when the tally hits the amount, and public so the count can also
        /// be cut short. Relies on Start having created the timer and stored the bridge.
        /// </summary>
        public void FinishAdding()
        {
            AnimComplete = true;
            coinAnimation.GotoAndPlay("coin_total_start");
            _tallyTimer.Tick -= AddToTally;
            _tallyTimer.Stop();
            coinAnimation.coinAmount.Count.Text = GlobalStrings.FormatNumber(_numberOfCoins);
            coinAnimation.coinTotal.Count.Text = GlobalStrings.FormatNumber(_softCurrency + _numberOfCoins);
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.CoinTallyEnd]);
            // AnimationComplete is raised only when this ProgressTimer calls FinishAnimation, not
            // right away.
            ProgressTimer.Start(1000, FinishAnimation);
        }

        private void FinishAnimation(ProgressTimer timer, object param)
        {
            AnimationComplete?.Invoke();
        }

        private void StartTallyCount(MovieClip movie)
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.CoinTallyStart]);
            coinAnimation.Stop();
            // Removes the frame script that just fired at the current frame, since Start registers
            // it afresh on each run.
            coinAnimation.RemoveFrameScript(coinAnimation.CurrentFrame);
            _tallyTimer.Tick += AddToTally;
            _tallyTimer.Start();
        }

        private void AddToTally(object sender, EventArgs e)
        {
            // With 120 coins each tick adds 4, reaching 120 on the thirtieth tick; with 0 coins
            // the first tick already meets the check and finishes.
            _tally += _numberOfCoins / (float)Steps;
            if (_tally >= _numberOfCoins)
            {
                // Clamped so rounding in the accumulated float steps can't push the shown amount
                // past the reward.
                _tally = _numberOfCoins;
                FinishAdding();
            }
            // Still runs after FinishAdding has been called, rewriting the same final values.
            coinAnimation.coinAmount.Count.Text = GlobalStrings.FormatNumber((int)_tally);
            coinAnimation.coinTotal.Count.Text = GlobalStrings.FormatNumber(_softCurrency + (int)_tally);
        }
    }

    public class CoinTotal : MovieClip
    {
        public LocalizedTextBox Title;
        public TextBox Count;

        public CoinTotal()
        {
            Title = new LocalizedTextBox((GetChildByName("txtTotal") as Ixtarex.Engine.UI.Flash.Text.Textfield));
            Count = new TextBox(GetChildByName("txtCount") as Ixtarex.Engine.UI.Flash.Text.Textfield);
        }
    }

    public class CoinAmount : MovieClip
    {
        public TextBox Count;

        public CoinAmount()
        {
            Count = new TextBox(GetChildByName("txtCount") as Ixtarex.Engine.UI.Flash.Text.Textfield);
        }
    }

    public class CoinAnimation : MovieClip
    {
        public CoinTotal coinTotal;
        public LocalizedTextBox Title;
        public CoinAmount coinAmount;

        public CoinAnimation()
        {
            Title = new LocalizedTextBox((GetChildByName("txtCoins") as Ixtarex.Engine.UI.Flash.Text.Textfield));
        }
    }
}
