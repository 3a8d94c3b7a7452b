/*
 * An animated card background with two entry points, AnimInSilver and AnimInGold, plus a private
 * StopAnimation that takes the clip to halt as a parameter. Each variant has a pair of start and
 * end constant strings, kept protected so subclasses share the same values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class PlayerCard_backgroundSmallAnimated : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlayerCard_backgroundSmallAnimated()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AnimInSilver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AnimInGold()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopAnimation(MovieClip movie)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		protected const string START_SILVER_BG_ANIMATION = "startAnimateSilverBG";

		protected const string END_SILVER_BG_ANIMATION = "endAnimateSilverBG";

		protected const string START_GOLD_BG_ANIMATION = "startAnimateGoldBG";

		protected const string END_GOLD_BG_ANIMATION = "endAnimateGoldBG";

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
