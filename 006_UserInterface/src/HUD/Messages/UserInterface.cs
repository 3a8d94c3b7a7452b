/*
 * Declares the HUD message clips and the home-run chase display as subclasses of the engine's
 * Flash-style MovieClip. MessageBase holds the shared lifecycle state for showing, focusing,
 * hiding and timing out, with frame-label constants and a hide-complete callback. Message adds a
 * data payload, and the umpire, special and notification branches bind that payload to their own
 * child clips. The concrete colour and event classes only add public constructors. The welcome
 * clips, SubWaiting, FinalScore and the chase classes stand apart from that hierarchy.
 */
using Ixtarex.Casper.Messenger;
using Ixtarex.Casper.Communication;
using Ixtarex.Util;
using RSG;
using Ixtarex.Engine;
using DB;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Display.Containers;
using Ixtarex.Casper.Display.Primitives.Geom;
using Ixtarex.Casper.Resources;
using Ixtarex.Casper.Threading;
using Ixtarex.Casper.Threading.Impl;
using Ixtarex.Casper.Utility;
using Game.Base;
using Jeeves;
using Newtonsoft.Json;
using Game.Components;
using Ixtarex.Aspects;

//---------------------------------------------------------------------------------------------------

namespace UserInterface.HUD.Messages
{
    #region PitchAnalysis

    /// <summary>
    /// Derives from MessageBase rather than Message, so it shares the show, focus and hide
    /// lifecycle but takes PitchMessageData instead of MessageData.
    /// </summary>
    public class PitchAnalysis : MessageBase
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip pitch;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip txtPitchName;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip txtPitchSpeed;

        protected PitchAnalysis() { }
        /// <summary>
        /// Write-only: there is no getter, so callers cannot read the data back through this
        /// property.
        /// </summary>
        public UserInterface.PitchMessageData Data { set { } }
    }

    #endregion

    #region SubWaiting

    /// <summary>
    /// A plain MovieClip, not a MessageBase, so it has none of the lifecycle flags or the
    /// hide-complete handler; Show takes a LocId instead.
    /// </summary>
    public class SubWaiting : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Text.Textfield infoText;

        public SubWaiting() { }

        public void Show(Ixtarex.Engine.LocId locId) { }
        public void Hide() { }
    }

    #endregion

    #region HRWelcomeMessage

    public partial class HRWelcomeMessage : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip welcome;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip logoText;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip readyMessage;

        /// <summary>
        /// These labels are private copies with the same text as the ones in WelcomeMessage and
        /// MessageBase, so changing one copy leaves the others unchanged.
        /// </summary>
        private const string ShowStartFrame = "show_start";
        private const string ShowEndFrame = "show_end";
        private const string HideStartFrame = "hide_start";
        private const string HideEndFrame = "hide_end";

        /// <summary>
        /// This delegate type is separate from MessageBase.Handler; its value is stored through the
        /// write-only HideStartHandler setter.
        /// </summary>
        public delegate void Handler(HRWelcomeMessage sender);
        private Handler _hideStartHandler;
        public Handler HideStartHandler { set { } }

        /// <summary>
        /// It has no initializer, so it starts at 0.
        /// </summary>
        int holdTime;

        public HRWelcomeMessage() { }

        public void SetLanguage() { }

        public void Show() { }
        private void StopAnimation(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }

        /// <summary>
        /// The (timer, param) signature is the shape ProgressTimer callbacks use here, and it
        /// recurs in MessageBase.
        /// </summary>
        private void OnTimeUp(Ixtarex.Casper.Utility.ProgressTimer timer, object param) { }

        private void OnHidden(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }
    }

    #endregion

    #region WelcomeMessage

    public class WelcomeMessage : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip avatar;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip welcome;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip logoText;

        private const string ShowStartFrame = "show_start";
        private const string ShowEndFrame = "show_end";
        private const string HideStartFrame = "hide_start";
        private const string HideEndFrame = "hide_end";

        int holdTime;

        /// <summary>
        /// An Image held next to the avatar clip, unlike HRWelcomeMessage, which has no image
        /// field.
        /// </summary>
        private Ixtarex.Casper.Display.Image image;

        public WelcomeMessage() { }

        public void SetLanguage() { }

        /// <summary>
        /// The parameter holdTime shadows the field of the same name, so inside this method the
        /// field can only be reached as this.holdTime.
        /// </summary>
        public void SetData(DB.Stadium stadium, int holdTime) { }

        public void Show() { }
        private void StopAnimation(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }

        private void OnTimeUp(Ixtarex.Casper.Utility.ProgressTimer timer, object param) { }

        private void OnHidden(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }
    }

    #endregion

    #region Message

    public abstract partial class Message : MessageBase
    {
        /// <summary>
        /// Private to Message, so the Data overrides in subclasses cannot reach this field
        /// directly.
        /// </summary>
        private MessageData _data;

        protected Message() { }
        /// <summary>
        /// Virtual and write-only; MessageSpecial, MessageUmpire and MessageNotification each
        /// override it.
        /// </summary>
        public virtual MessageData Data { set { } }
    }

    #endregion

    #region MessageBase

    public abstract partial class MessageBase : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public delegate void Handler(MessageBase sender);
        private Handler _hideCompleteHandler;
        public Handler HideCompleteHandler { set { } }
        public bool Focused { set { } }
        public bool Focusing { set { } }
        /// <summary>
        /// A get-only auto-property can only be assigned in a constructor or initializer, and its
        /// backing field is separate from _shown.
        /// </summary>
        public bool IsShown { get; }

        /// <summary>
        /// Protected so every subclass reads the same labels. The focus labels appear only here,
        /// not in the welcome clips.
        /// </summary>
        protected const string ShowStartFrame = "show_start";
        protected const string ShowEndFrame = "show_end";
        protected const string FocusStartFrame = "focus_start";
        protected const string FocusEndFrame = "focus_end";
        protected const string HideStartFrame = "hide_start";
        protected const string HideEndFrame = "hide_end";

        /// <summary>
        /// Private flags for the lifecycle stages; only the lifecycle methods below can touch them.
        /// </summary>
        private bool _shown;
        private bool _hiding;
        private bool _showing;
        private bool _focusWhenShown;

        /// <summary>
        /// Backs the protected virtual write-only Duration setter, which subclasses may override.
        /// </summary>
        private int _duration;
        protected virtual int Duration { set { } }

        private bool _focused;
        private bool _focusing;
        private int _timeLeft;

        protected MessageBase() { }

        /// <summary>
        /// The focusWhenShown argument pairs with the _focusWhenShown flag.
        /// </summary>
        public virtual void Show(bool focusWhenShown) { }
        public virtual void Focus() { }
        /// <summary>
        /// forced defaults to false, so callers that omit it ask for a normal hide.
        /// </summary>
        public virtual void Hide(bool forced = false) { }
        public void ShowIt() { }
        public void HideIt() { }

        /// <summary>
        /// These overload the private one-argument versions: a call with no arguments binds here,
        /// and a call with a MovieClip binds to the private handler. OnFocused is also virtual.
        /// </summary>
        protected void OnShown() { }
        protected virtual void OnFocused() { }
        protected void OnHidden() { }

        private void OnShown(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }
        private void OnFocused(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }
        /// <summary>
        /// Both parameters are optional, so the same method can be called directly as OnTimeUp() or
        /// used as a timer callback.
        /// </summary>
        private void OnTimeUp(Ixtarex.Casper.Utility.ProgressTimer timer = null, object param = null) { }
        private void OnHidden(Ixtarex.Engine.UI.Flash.Display.MovieClip movie) { }
    }

    #endregion

    #region MessageSpecial

    /// <summary>
    /// An abstract base with a protected constructor that adds the textFront and textMiddle child
    /// clips on top of Message.
    /// </summary>
    public abstract class MessageSpecial : Message
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip textFront;

        public Ixtarex.Engine.UI.Flash.Display.MovieClip textMiddle;

        protected MessageSpecial() { }

        public override MessageData Data { set { } }
    }

    #endregion

    #region MessageUmpire

    /// <summary>
    /// An abstract base that adds the background and textMiddle child clips.
    /// </summary>
    public abstract class MessageUmpire : Message
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip background;

        public Ixtarex.Engine.UI.Flash.Display.MovieClip textMiddle;

        protected MessageUmpire() { }

        public override MessageData Data { set { } }
    }

    /// <summary>
    /// This and the next two classes add only a public constructor, which makes them the ways to
    /// create the abstract MessageUmpire.
    /// </summary>
    public class MessageRed : MessageUmpire
    {
        public MessageRed() { }
    }

    public class MessageOrange : MessageUmpire
    {
        public MessageOrange() { }
    }

    public class MessageBlue : MessageUmpire
    {
        public MessageBlue() { }
    }

    #endregion

    #region MessageHomeRun

    /// <summary>
    /// Like MessageRunScored and MessageGrandSlam, this adds only a public constructor over
    /// MessageSpecial.
    /// </summary>
    public class MessageHomeRun : MessageSpecial
    {
        public MessageHomeRun() { }
    }

    #endregion

    #region MessageRunScored

    public class MessageRunScored : MessageSpecial
    {
        public MessageRunScored() { }
    }

    #endregion

    #region MessageGrandSlam

    public class MessageGrandSlam : MessageSpecial
    {
        public MessageGrandSlam() { }
    }

    #endregion

    #region MessageNotification

    /// <summary>
    /// Abstract, with one message child clip; the three subclasses below add only public
    /// constructors.
    /// </summary>
    public abstract class MessageNotification : Message
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip message;

        protected MessageNotification() { }

        public override MessageData Data { set { } }
    }

    public class MessageNotificationBad : MessageNotification
    {
        public MessageNotificationBad() { }
    }

    public class MessageNotificationGood : MessageNotification
    {
        public MessageNotificationGood() { }
    }

    public class MessageNotificationNeutral : MessageNotification
    {
        public MessageNotificationNeutral() { }
    }

    #endregion

    #region BattlerRanks

    public partial class BattlerRanks : MessageBase
    {
        /// <summary>
        /// Derives from MessageBase directly, so it has the lifecycle but no Data setter.
        /// </summary>
        public BattlerRanks() { }
    }

    #endregion
}

//---------------------------------------------------------------------------------------------------


namespace UserInterface.HUD.HomeRun
{
    #region FinalScore
    public partial class FinalScore : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip finalTitle;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip finalPoints;

        public FinalScore() { }

        public void SetLanguage() { }

        /// <summary>
        /// Takes the points as an int; finalPoints is the clip that sits beside finalTitle.
        /// </summary>
        public void Show(int points) { }
    }
    #endregion

    #region HRChase
    public partial class HRChase : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        /// <summary>
        /// One ChaseContainer each for the player and the opponent.
        /// </summary>
        public ChaseContainer playerChase;
        public ChaseContainer opponentChase;

        /// <summary>
        /// Both scores start at 0 until they are set.
        /// </summary>
        int currentAwayScore;
        int currentHomeScore;

        public HRChase() { }

        /// <summary>
        /// Takes the scoreboard data together with the current and maximum swing counts and the
        /// target score.
        /// </summary>
        public void SetData(UserInterface.ScoreboardData data, int currentSwings, int maxSwings, int targetScore) { }

        public void ChangeToLead() { }

        public void ChangeToBehind() { }

        public void SetHomeScore(int score) { }

        public void SetAwayScore(int score) { }

    }
    public class ChaseContainer : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip baseball;
        public ChaseAvatar chaseAvatar;
        /// <summary>
        /// A public field with no initializer, so it is false unless a caller sets it.
        /// </summary>
        public bool IsPlayer;

        /// <summary>
        /// Float fields tied to the progress tween; _goalReached starts false.
        /// </summary>
        float _startingValue;
        float _aimingValue;
        float _addAmount;
        bool _goalReached;

        public ChaseContainer() { }

        public void SetAvatar(string path) { }

        public void UpdateChaseAvatarPosition() { }

        /// <summary>
        /// Progress is given with its own min and max bounds, and animate picks whether the change
        /// is animated.
        /// </summary>
        public void SetProgress(int progress, int min, int max, bool animate) { }

        void PlayReachedGoal() { }

        /// <summary>
        /// Has the (tween, param) signature of a Tween callback.
        /// </summary>
        private void UpdateTrend(Ixtarex.Casper.Animation.Tween tween, object param) { }

        /// <summary>
        /// Both parameters are optional, so it can be called directly or passed as a tween
        /// callback.
        /// </summary>
        private void FinishAdding(Ixtarex.Casper.Animation.Tween tween = null, object o = null) { }
    }

    /// <summary>
    /// Holds the avatar clip and an AddScore child, with the path set through SetAvatar.
    /// </summary>
    public class ChaseAvatar : Ixtarex.Engine.UI.Flash.Display.MovieClip
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip avatar;
        public AddScore addScore;

        public void SetAvatar(string avatarPath) { }

        public ChaseAvatar() { }
    }
    #endregion
} //-----------------------------------------------------------------------------------------------------
