/*
 * Drives the goals header, which shows either a promotion or rival-battle event panel with a
 * countdown, or, when there is no event, a progress bar with up to three milestone cards.
 * SetUpEventContainer picks the branch from the first event in its list. Milestone slots come from
 * each milestone's share of maxProgress, so SetMaxProgressValue must run before
 * SetupMilestones(list). The three cards must also be assigned through their setters before
 * milestones or languages are set.
 */
using SharedComponents.UserInterface;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Controller;
using System;
using System.Collections.Generic;
using UI = UserInterface;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Cards;
using Game;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class GoalsProgression: MovieClip, IFastAccess
	{
		private MovieClip goalsContainer;

		private GoalsButton goalsBtn;

		private Textfield _timerTf;

		private GoalsMilestoneCard _first_milestone;
		private GoalsMilestoneCard _second_milestone;
		private GoalsMilestoneCard _third_milestone;

		/// <summary>
		/// Divisor for milestone percentages; it stays zero until SetMaxProgressValue sets it.
		/// </summary>
		int maxProgress = 0;

		public MovieClip _goalsProgressBarContainer;

		private readonly MovieClip _progressBar;

		private readonly MovieClip _progressBarMask;

		/// <summary>
		/// Same 356 as the bar width in GoalsMilestoneCard.
		/// </summary>
		const int PROGRESS_BAR_WIDTH = 356;
		
		public GoalsPromotionContainer goalsPromotionContainer;

		Game.GoalManagerComponent goalManager = null;

		Game.DailyLoginManagerComponent dailyLoginManager = null;
		
		TimeLeftString eventTimeLeft;

		TimeLeftString promoTimeLeft;
		
		public GoalsProgression():base()
		{
			// Starts with both the progress bar and the event panel hidden until one of the setup
			// calls picks one.
			Init();
		}
		
		public void Init()
		{

			_goalsProgressBarContainer.visible = false;
			goalsPromotionContainer.setVisible(EventContainerMode.None);

		}

		public void SetupPromotionContainer(EventContainerMode mode, Game.SuperAthleteEventDescription promoEvent)
		{
			if (promoEvent != null)
			{
				// The mode argument is only passed along; which panel shows follows
				// promoEvent.type.
				SetupEventProgressContainer(mode, promoEvent);
			}
			else
			{
				ShowGoalsprogressContainer(true);
			}
			
		}

		void ShowGoalsprogressContainer(bool doShow)
		{
			if (doShow)
			{
				goalsPromotionContainer.setVisible(EventContainerMode.None);
				_goalsProgressBarContainer.visible = true;
				// Places goalsContainer at a fixed position and half scale with alpha 0, then
				// makes it visible through ShowMilestones.
				goalsContainer.y = 235.0f;
				goalsContainer.x = 599.0f;
				goalsContainer.scaleX = 0.49f;
				goalsContainer.scaleY = 0.49f;
				goalsContainer.alpha = 0.0f;
				ShowMilestones(true);
			}
			else
			{
				_goalsProgressBarContainer.visible = false;
				ShowMilestones(false);
			}
		}

		

		private void SetupEventProgressContainer(EventContainerMode mode, Game.SuperAthleteEventDescription ongoingEvent)
		{
			// Casts the event type straight to EventContainerMode, so both enums must share
			// numeric values.
			goalsPromotionContainer.setVisible((EventContainerMode)ongoingEvent.type);

			
			if (ongoingEvent.type == Game.SuperAthleteEventType.Promotion)
			{
				// Without a compatible variant, a warning is logged and the card's portrait and
				// head are hidden. No countdown or button icon is set up in that case.
				if( ongoingEvent.cardSetHasCompatibleVariant == true )
				{
                    goalsPromotionContainer.promoAthleteCard.SetData(AthleteCardData.GetDataWithConfigDefinition(null, ongoingEvent.CompatibleAthleteConfigDefinition, 0,-1, -1, -1, -1));
                    SetUpGoalsBtn();
                    promoTimeLeft = new TimeLeftString(ongoingEvent.endingDate, goalsPromotionContainer.timer);
					promoTimeLeft.UpdateTimer += PromoTimeLeft_UpdateTimer;
					
				} else
				{
					Ixtarex.Engine.Debug.LogWarning("AthleteCardSet.CompatibleSetHasCompatibleConfig false for event " + ongoingEvent.guid);
					goalsPromotionContainer.promoAthleteCard.portrait.visible = false;
					goalsPromotionContainer.promoAthleteCard.head.visible = false;
				}
				
			} else if (ongoingEvent.type == Game.SuperAthleteEventType.RivalBattle)
			{
				// Uses the first club, so a rival battle needs at least one entry in Clubs.
				goalsPromotionContainer.setEventIcon(AthleteCardData.GetDataWithConfigDefinition(null, ongoingEvent.Clubs[0], 0, -1, -1, -1, -1));
				eventTimeLeft = new TimeLeftString(ongoingEvent.endingDate, goalsPromotionContainer.timer);
				eventTimeLeft.UpdateTimer += EventTimeLeft_UpdateTimer;
			}
			goalsPromotionContainer.selectLabelTf.text = Localization.Instance.GetText(LocId.GOALS_PROMO_SELECT);
			// Reads rewards[0], so an event reaching here needs at least one reward.
			goalsPromotionContainer.promotionRewardContainer.setData(ongoingEvent.rewards[0].cardDefinition.gsCardName,ongoingEvent.rewards[0].cardDefinition.rarity);
			// Hides the progress bar and milestones while an event panel is shown.
			ShowGoalsprogressContainer(false);
			
		}

        public void PromoIconText(AthleteCardBaseData data)
        {
            setTimer(data.configRef.name);
        }

        public void SetPromoCard(AthleteCardBaseData data)
        {
            goalsPromotionContainer.promoAthleteCard.SetData(data);
        }

        public void SetUpEventContainer(List<Game.SuperAthleteEventDescription> desc)
        {
            // Only the first event is shown; an empty list falls back to the progress bar.
            if (desc.Count > 0)
            {
                SetupPromotionContainer(EventContainerMode.Promotion, desc[0]);
            }
            else
            {
                SetContainerInactive();
            }
        }
        public void SetContainerInactive()
        {
            SetupPromotionContainer(EventContainerMode.None, null);
        }

        /// <summary>
        /// Countdown tick that passes the remaining-time text to setTimer once promoTimeLeft is
        /// set.
        /// </summary>
        private void PromoTimeLeft_UpdateTimer(object sender, EventArgs e)
		{
			if (promoTimeLeft != null)
			{
				setTimer(promoTimeLeft.TimeLeft);
			}
		}

		private void EventTimeLeft_UpdateTimer(object sender, EventArgs e)
		{
			if (eventTimeLeft != null)
			{
				setTimer(eventTimeLeft.TimeLeft);
			}
		}

		public void SetMaxProgressValue(int max)
		{
			maxProgress = max;
		}

		public void SetupMilestones(System.Collections.Generic.List<Game.MilestoneData> data)
		{
			int milestonePosition = 0; 
			
			for (int i = 0; i < data.Count; i++)
			{
				// Integer percent of the maximum. For example, 100 of 300 gives 33, which lands in
				// slot 2.
				int milestonePercent = (100 * data[i].minMilestoneRequired) / maxProgress;

				// Quarters map to slots 1 to 4. A percent above 100 matches none and keeps the
				// previous milestone's slot, or 0 for the first.
				if (milestonePercent <= 25)
				{
					milestonePosition = 1;

				}
			   else if (milestonePercent <= 50)
				{
					milestonePosition = 2;
				}
			   else if (milestonePercent <= 75)
				{
					milestonePosition = 3;
				}
			   else if (milestonePercent <= 100)
				{
					milestonePosition = 4;
				}
				
				// The star count is data.Count - (3 - i). With three milestones, indices 0, 1 and
				// 2 get 0, 1 and 2 stars.
				GoalsMilestoneCardData card = new GoalsMilestoneCardData(data[i].minMilestoneRequired, data[i].isPassed, milestonePosition, data.Count - (3 - i));
			
				// Only indices 0 to 2 reach a card; further entries are computed but not shown.
				switch (i)
				{
					case 0: _first_milestone.setCardData(card); break;
					case 1: _second_milestone.setCardData(card); break;
					case 2: _third_milestone.setCardData(card); break;

				}
				
			}
		}
		
		public void SetupMilestones()
		{
			
			System.Collections.Generic.List<Game.MilestoneData> milestoneDataList = goalManager.GetMilestonesData();
			// Milestones show only when the manager returns exactly three, and the list is copied
			// before it is passed on.
			if(milestoneDataList.Count == 3)
			{
				ShowMilestones(true);
				SetupMilestones(new System.Collections.Generic.List<Game.MilestoneData>(milestoneDataList));
			}else
			{
				ShowMilestones(false);
			}
		}
		/// <summary>
		/// Same wiring as GenericButton.SetInteraction, applied to goalsBtn.
		/// </summary>
		public void SetGoalsButtonInteraction(Action<object>action, object data, Action<object> backAction = null, object backData = null)
		{
			goalsBtn.action = action;
			goalsBtn.backAction = backAction;
			goalsBtn.data = data;
			goalsBtn.backData = backData;
		}

	
		public void SetUpGoalsBtn()
		{
			goalsBtn._loader.Load(AssetBundleManager.Packed.Goals.BtnIconTrophy, AssetBundleManager.Assets.Icon.Get.Button.Trophy , true);
		}
		
		public void ShowMilestones(bool doShow)
		{
			goalsContainer.visible = doShow;
		}

        /// <summary>
        /// Write-only card setters; SetLanguage dereferences all three cards, so set each first.
        /// </summary>
        public GoalsMilestoneCard first_milestone
        {
            set
            {
                _first_milestone = value;
            }
        }

        public GoalsMilestoneCard second_milestone
        {
            set
            {
                _second_milestone = value;
            }
        }

        public GoalsMilestoneCard third_milestone
        {
            set
            {
                _third_milestone = value;
            }
        }

		public void SetLanguage()
		{
			_first_milestone.SetLanguage();
			_second_milestone.SetLanguage();
			_third_milestone.SetLanguage();
		}
		
		public void setProgress(int _currentProgress,int _maxProgress)
		{
			if( _maxProgress > 0 )
			{
				// The percent is truncated before scaling: 100 of 300 gives 33, so the mask
				// becomes 356 * 33 / 100 = 117. A max of zero or less leaves the mask as it was.
				int currentPercent = (100 * _currentProgress) / _maxProgress;
				_progressBarMask.width = ((PROGRESS_BAR_WIDTH * currentPercent) / 100);
			}
		}

		public void setTimer(string value)
		{
		}
        

        
    }
}
