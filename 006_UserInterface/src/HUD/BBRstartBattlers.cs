/*
 * Shows a HUD message with two battler lists, one for players still in the game and one for
 * dropped players. Reinit fills the in-game list from the winners and hides the dropped list. It
 * then hands showDroppedList to a new MenuAnimator and starts it. showDroppedList fills the
 * dropped list from the tournament's final rankings and starts a delay timer. That timer's
 * callback marks the message Visible, raises OnHideComplete and reverses the same animator.
 * HideInstantly follows the same pattern, but its handler only sets the state to Hidden.
 * menuAnimator and droppedListDelayedTimer are shared across these calls, and SetFastValue wires
 * the child clips by integer token.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine.Managers;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.HUD.Messages;
using UserInterface.Menus.Shared;

namespace UserInterface.HUD
{
	public partial class BBRstartBattlers : MessageBase, IFastAccess
    {
	#region Fields
        public MovieClip bg;
        public MovieClip titleMc = null;
        public MovieClip timerMc = null;

        public BBRstartBattlersList inGameList;
        public BBRstartBattlersList droppedList;

        private readonly MovieClip _droppedTitleMc;

        private Ixtarex.Engine.UI.Flash.Text.Textfield title = null;
        private int _round;
        protected MenuAnimator menuAnimator = null;
        private Dictionary<int, int> backgrounds;
        /// <summary>
        /// Holds the delay started by showDroppedList. It stays null until the first such call, and
        /// each later call replaces it with a new Timer.
        /// </summary>
        private Timer droppedListDelayedTimer;
        /// <summary>
        /// Number of in-game players from the last Reinit; showDroppedList passes it to
        /// GetFinalRankings.
        /// </summary>
        private int _inGamePlayersNum;
        /// <summary>
        /// Derived in Reinit as ten minus the in-game count, which matches the ten battler rows of
        /// a list.
        /// </summary>
        private int _droppedPlayersNum;
        private bool bet;
	#endregion

	#region Properties
    public bool OnScreen {
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }
    #endregion

    #region Public methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BBRstartBattlers()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void setTitle(String titleStr)
    {
        // Writes straight into the title textfield, so title has to be assigned before this is
        // called.
        this.title.text = titleStr;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void setTimer(String time)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Init()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Reinit(List<KeyValuePair<PlayerRoyalInfo, int>> winners, List<KeyValuePair<PlayerRoyalInfo, int>> loosers, List<string> kicked, string myPlayerID)
    {
        // State drops back to Uninitialized here and becomes Visible again only inside the delayed
        // timer callback of showDroppedList.
        this.state = MessageState.Uninitialized;
        // reInit sorts winners in place, so the caller's list comes back ordered highest value
        // first. Passing winners.Count as the starting count fills one row per winner.
        this.inGameList.reInit(winners, myPlayerID, winners.Count, false, null);
        this.droppedList.Hide(true);

        this._inGamePlayersNum = winners.Count;
        // Example: 7 winners leave 3 dropped rows to fill.
        this._droppedPlayersNum = 10 - this._inGamePlayersNum;

        // A timer left from an earlier cycle is flushed before menuAnimator is replaced, because
        // its callback calls Reverse on whatever menuAnimator holds at the moment it runs.
        if (this.droppedListDelayedTimer != null) {
            this.droppedListDelayedTimer.FireTimerAndStop();
        }
        this.menuAnimator = new MenuAnimator(0f, this.showDroppedList);
        this.menuAnimator.Start(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Show(bool focusWhenShown)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void showDroppedList(System.Object sender, EventArgs e) {
        // The as cast yields null if GetFinalRankings returns any other type, and reInit then
        // throws on Count. Only _droppedPlayersNum rows are filled, all marked as dropped.
        this.droppedList.reInit(Singleton<TournamentSystem>.Instance.GetFinalRankings(this._inGamePlayersNum, false) as List<KeyValuePair<PlayerRoyalInfo, int>>, null, this._droppedPlayersNum, true, null);
        this.droppedList.Show(false);

        // The callback sets the state to Visible before raising OnHideComplete, so subscribers see
        // the new state. It then reverses the animator that Reinit started.
        this.droppedListDelayedTimer = new Timer(delegate (System.Object EventArg) {
            this.state = MessageState.Visible;
            if (this.OnHideComplete != null)
            {
                this.OnHideComplete(this);
            }

            this.menuAnimator.Reverse();
        });
        this.droppedListDelayedTimer.Start(2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Hide(bool forced = false)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HideInstantly()
    {
        // Flushes a pending timer the same way Reinit does, then swaps in an animator whose
        // handler only sets the state to Hidden.
        if (this.droppedListDelayedTimer != null)
        {
            this.droppedListDelayedTimer.FireTimerAndStop();
        }
        this.menuAnimator = new MenuAnimator(0f, this.hideDroppedList);
        this.menuAnimator.Start(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void hideDroppedList(System.Object sender, EventArgs e) {
        this.state = MessageState.Hidden;
    }
	#endregion

	#region Properties
	public int round
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		set 
		{
		}
	}
	#endregion

	#region Protected and Private methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void setElementsPosition(int _inGameLenght, int _droppedLenght)
    {
        var xs = WidgetUtils.CalculateWidgetPosition(new WPos
        {
            UIScale = LayoutManager.GetCurrentLayoutScaleFactor(),
            XPosition = bg.width,
            HorizontalStrategy = this.bg.horizontalStrategy,
            Invert = true
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]

    void IFastAccess.SetFastValue(int token, int level, object value)
    {
        // Unknown tokens fall through and change nothing; a value of the wrong type throws
        // InvalidCastException at the cast.
        switch(token)
        {
            case -161201290:
            {
                titleMc = (MovieClip) value;
                break;
            }
            case -268140215:
            {
                timerMc = (MovieClip) value;
                break;
            }
            case 227528371:
            {
                inGameList = (BBRstartBattlersList) value;
                break;
            }
            case -142148521:
            {
                droppedList = (BBRstartBattlersList) value;
                break;
            }
        }
    }

    private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;
	#endregion
}
}
