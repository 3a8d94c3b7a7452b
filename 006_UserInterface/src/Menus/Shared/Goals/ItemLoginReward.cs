/*
 * Shows one day of the daily login reward strip and switches its background clips for the regular,
 * ready, claimed and seventh-day states. The setters read _isSevenDay, so IsSevenDay should be set
 * before IsReadyToClaim and IsClaimed. onClaim plays the reward animation, marks the model's
 * reward as claimed and starts a celebration on both lobby avatars.
 */
using SharedComponents.UserInterface;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Controller;
using UI = UserInterface;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Cards;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class ItemLoginReward: MovieClip, IFastAccess
	{
        protected const string START_ANIMATION = "animationStart"; 
		protected const string END_ANIMATION = "animationEnd";

		static uint COLOR_WHITE = 0xFFFFFF;
		static uint COLOR_BLUE = 0x02b1ff;
		static uint COLOR_GREEN = 0x2dffba;
        
        public MovieClip doneBg;
        public MovieClip activeBg;
        public MovieClip noactiveBg;
		public MovieClip activeHightlite;
		public Textfield loginRewardTitle;
		public DailyLoginReward dailyLoginReward;
		public MovieClip loginRewardCheck;

		public MovieClip daySevenBg;
        public UnlockedCardSmall sevenDayHolder;

        public CardAssetResizableLoader _loader;
        
        public MovieClip receivedMc = null;
        protected readonly MovieClip _receivedMc = null;
        protected readonly Textfield _receivedTxt = null;

        public ButtonQuestClaim btnClaim;
        
        
        bool _isClaimed = false;
        bool _isReadyToClaim = false;
        bool _isSevenDay = false;

        public ItemLoginReward()
        {
            // The highlight starts hidden, and only IsReadyToClaim turns it on.
            activeHightlite.visible = false;
            
        }
		public void setTitle(string _titel)
		{
			loginRewardTitle.text = _titel;
		}
        public bool IsSevenDay
        {
            set
            {
                
                this._isSevenDay = value;
                // Only true acts: the seventh-day background replaces every regular background,
                // the reward and the title. Setting false later does not bring them back.
                if( _isSevenDay )
                {
                    daySevenBg.visible = true;
                    daySevenBg.gotoAndStop(0);
                    doneBg.visible = false;
                    noactiveBg.visible = false;
                    activeBg.visible = false;
                    dailyLoginReward.visible = false;
                    loginRewardTitle.visible = false;
                    loginRewardCheck.visible = false;
                }
            }
        }
        public bool IsReadyToClaim
        {
           
            set
            {
                
                activeHightlite.visible = value;
                _isReadyToClaim = value;
                if( value )
                {
                    // Each true assignment records a session event with the current and maximum
                    // progress from the goal set model.
                    Game.GameEvents.Session.CreateClaimButtonActivated("MonsterClubTrophy", GoalsController.Instance._goalSetModel.GetPlayerProgressCurrentSetting(), GoalsController.Instance._goalSetModel.GetPlayerProgressMaxSetting());
                }
                // Seventh-day slots keep their own background, so only regular slots swap to
                // activeBg here.
                if( _isSevenDay != true )
                {

                    activeBg.visible = _isReadyToClaim;
                    doneBg.visible = false;
                    
                }

                
            }
        }

		public bool IsClaimed 
		{
			set 
			{
                _isClaimed = value;
                
                // Only true has an effect; false leaves the claimed visuals in place.
                if (_isClaimed)
				{
					receivedMc.visible = false;
					if (_isSevenDay == false)
					{
                        noactiveBg.visible = false;
                        loginRewardCheck.visible = true;
                        
                        dailyLoginReward.visible = false;
					}
					else
					{
                        dailyLoginReward.visible = false;
                        // Frame 1 of the seventh-day background is used once claimed; IsSevenDay
                        // sets frame 0.
                        daySevenBg.gotoAndStop(1);
					}
					
					activeBg.visible = false;
                    doneBg.visible = true;
                    // sevenDayHolder is shown for every claimed slot, regular or seventh-day.
                    sevenDayHolder.visible = true;
				}
				
			}
		}

		public void onClaim()
		{
			// The seventh-day slot hides dailyLoginReward, so it skips the reward animation.
			if (_isSevenDay == false)
			{
				dailyLoginReward.startClaimAnimation();
			}
			receivedMc.visible = true;
			// startClaimAnimation reads the current reward from this model, so it runs before
			// RewardClaim is called.
			GoalsController.Instance._goalSetModel.RewardClaim();
            LobbyController.Instance.lobbyMenu.femaleAvatarControl.PlayAnimation("trophy-celebration");
            LobbyController.Instance.lobbyMenu.maleAvatarControl.PlayAnimation("trophy-celebration");
            
            
        }

		/// <summary>
		/// Clears onAnimationEnd and rewinds to frame 0, like DailyLoginReward's end handler.
		/// </summary>
		private void OnAnimationEnd( MovieClip movie )
		{
            movie.onAnimationEnd = null; 
			movie.gotoAndStop(0);
		}
    }
}
