/*
 * A vertical DisplayList of TrainingRewardCard items. CreateCards takes a map from
 * AthleteCardIconType to uint values. ShowCards and HideCards sit beside StartAnimation and
 * HideAnimation, which have the ProgressTimer callback shape of a timer plus a parameter.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Menus.Shared;
namespace UserInterface.Menus.Results
{
	public class TrainingRewardPanel : DisplayList<TrainingRewardCard>, IFastAccess
	{
		public TrainingRewardPanel()
			: base(Direction.Vertical)
		{
		}
		public void CreateCards(Dictionary<AthleteCardIconType, uint> stats)
		{
		}
		/// <summary>
		/// Declared new, so it hides the base SetItems rather than overriding it. A call through a
		/// DisplayList&lt;TrainingRewardCard&gt; reference reaches the base method, not this one.
		/// </summary>
		public new void SetItems(List<TrainingRewardCard> items)
		{
		}
		public void ShowCards()
		{
		}
		public void HideCards()
		{
		}
		private void StartAnimation(ProgressTimer timer, object param)
		{
		}
		private void HideAnimation(ProgressTimer timer, object param)
		{
		}
		/// <summary>
		/// The static constructor runs once per type, before the first instance is created or any
		/// static member is used.
		/// </summary>
		static TrainingRewardPanel()
		{
		}
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
