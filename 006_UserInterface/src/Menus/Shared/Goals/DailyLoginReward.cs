/*
 * Displays one login reward as an icon plus a "+value" label and plays its claim animation. The
 * animated copy takes its value and icon from GoalsController's goal set model at claim time, not
 * from the setters, and the end callback rewinds the clip to frame 0.
 */
using SharedComponents.UserInterface;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Controller;

namespace UserInterface.Menus.Shared.Goals
{
	public class DailyLoginReward: MovieClip, IFastAccess
	{
		protected const string START_REWARD_ANIMATION = "rewardAnimationStart"; 
		protected const string END_REWARD_ANIMATION = "rewardAnimationEnd";

		public MovieClip rewardValueTf;

		public MovieClip rewardIcon;

		public MovieClip animatedRewardValueTf;

		public MovieClip animatedRewardIcon;

		protected readonly Textfield _rewardValueTf = null;
		protected readonly Textfield _animatedRrewardValue = null;

        public DailyLoginReward() : base()
		{
            
        }
		/// <summary>
		/// Both icons jump to the same frame label, so the static and animated copies show the same
		/// reward.
		/// </summary>
		public void setRewardIcon(string value)
		{
			rewardIcon.gotoAndStop(value);
			animatedRewardIcon.gotoAndStop(value);
		}
		public void setRewardValue(int value)
		{
			// A value of 50 shows as "+50".
			_rewardValueTf.text = "+"+value;
		}

		public void setRewardValueColor(uint value)
		{
			_rewardValueTf.textFormat.color = value;
			AnimationHelper.UpdateTextFormat( _rewardValueTf );
		}

		public void startClaimAnimation()
		{
			
			// The value is read from the model when the claim starts, so it reflects the model's
			// current reward rather than anything passed to setRewardValue.
			_animatedRrewardValue.text = "+"+GoalsController.Instance._goalSetModel.GetCurrentRewardValue();
			animatedRewardValueTf.visible = true;

			animatedRewardIcon.gotoAndStop(GoalsController.Instance._goalSetModel.GetCurrentRewardIcon());
			animatedRewardIcon.visible = true;

			gotoAndPlay( START_REWARD_ANIMATION, OnRewardAnimationEnd );

		}

		/// <summary>
		/// Clears onAnimationEnd before rewinding to frame 0, leaving the clip stopped at its
		/// start.
		/// </summary>
		private void OnRewardAnimationEnd( MovieClip movie )
		{
			movie.onAnimationEnd = null; 
			movie.gotoAndStop(0);
		}
	}
}
