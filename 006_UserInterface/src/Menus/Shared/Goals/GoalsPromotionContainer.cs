/*
 * A goals promotion panel: a MovieClip exposing a promo athlete card, an info button, a MenuTitle
 * and three Textfields as public fields. SetAthleteCard takes an avatar path as a string and
 * SetPromoTimerText takes the timer text, so callers pass finished strings instead of data
 * objects.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.Interactive;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class GoalsPromotionContainer : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GoalsPromotionContainer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAthleteCard(string avatarPath)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPromoTimerText(string str)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public GoalsPromoAthleteCard promoAthleteCard;

		public InfoButton athleteBtnInfo;

		public MenuTitle athleteName;

		public Textfield promoTitle;

		public Textfield promoTime;

		public Textfield timerTf;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
