/*
 * Draws one milestone marker on the goals progress bar: its x slot, highlighted stars, value and a
 * red tint once passed. setCardData applies a GoalsMilestoneCardData in one call.
 */
using SharedComponents.UserInterface;
using Ixtarex.Aspects;
using UI = UserInterface;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class GoalsMilestoneCard: MovieClip, IFastAccess
	{

		public MovieClip milestoneCard;

		private readonly GoalsStar _goalsStar;

		private readonly MovieClip _goalsCardBg = null;
		private readonly MovieClip _mileStonePin = null;
		private readonly Textfield _mileStonePinTf = null;
		private readonly MovieClip _mileStonePinBackground = null;
		const int PROGRESS_BAR_WIDTH = 356;

		private int _mileStonePosion = 0;
		
		private bool _isMilestonePassed = false;

		public GoalsMilestoneCard() : base()
		{
        }
		/// <summary>
		/// Write-only slot index mapped to x. Each slot is 356/5 = 71 px in integer math, so slot 2
		/// gives 142, slot 4 gives 284, and 5 or more pins the card to the full 356.
		/// </summary>
		public int mileStonePosion
		{
			set
			{
				if (value >= 5)
				{
					
						
					_mileStonePosion = PROGRESS_BAR_WIDTH;
					milestoneCard.x = _mileStonePosion;

				}
				else
				{
					
					_mileStonePosion = (PROGRESS_BAR_WIDTH/5)*value;
					milestoneCard.x = _mileStonePosion;
				}
			}
		} 

        
		public void setCardData(GoalsMilestoneCardData param)
		{
			mileStonePosion = param.milestonePosition;
			this._goalsStar.SetStarMc.highlightStars(param.starPoint);
			setValue(param.milestoneValue);
			isMilestonePassed = param.isMilestonePassed;
		}

		public bool isMilestonePassed
		{
			set
			{
				// True tints both the pin and the card background red; false removes the tint from
				// both.
				_isMilestonePassed = value;
				if ( _isMilestonePassed )
				{
					_mileStonePin.wrappedMovieClip.SetRedTint(true);
					_goalsCardBg.wrappedMovieClip.SetRedTint(true);
				} else
				{
					_mileStonePin.wrappedMovieClip.SetRedTint(false);
					_goalsCardBg.wrappedMovieClip.SetRedTint(false);
				}
			}
		}
		
		public void SetLanguage()
		{
			// Only the pin label is localized here.
			_mileStonePinTf.text = Localization.Instance.GetText(LocId.GOALS_POINTS);
		}
	}

	/// <summary>
	/// Plain holder filled by GoalsProgression.SetupMilestones. The constructor takes value, passed
	/// flag, position and stars, in that order, which differs from the field order.
	/// </summary>
	public class GoalsMilestoneCardData
	{ 
		public bool isMilestonePassed = false;

		public int milestonePosition = 0;

		public int milestoneValue = 0;

		public int starPoint = 0;

		public GoalsMilestoneCardData(int milestoneValue, bool isMilestonePassed, int milestonePosition, int starPoint)
		{
			this.milestonePosition = milestonePosition;
			this.starPoint = starPoint;
			this.milestoneValue = milestoneValue;
			this.isMilestonePassed = isMilestonePassed;
		}

		
	}
}
