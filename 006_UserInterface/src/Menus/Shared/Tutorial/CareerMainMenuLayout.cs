/*
 * Fills the career main-menu tutorial page. SetFastValue receives six hint children and one text
 * container, and SetData labels each hint through Hint.SetHint and sets seven captions, heading
 * included. The six hints are the PlayToEarn, OnlineMatches, Upgrade, Manage, SpendPoints and
 * Strengths subclasses, which add nothing to Hint, so every label passes through the same
 * alignment logic.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class CareerMainMenuLayout : MovieClip, IFastAccess
	{
		public PlayToEarn playToEarn;
		public OnlineMatches online;
		public Upgrade upgrade;
		public Manage manage;
		public SpendPoints spendPoints;
		public Strengths strengths;
		public MainMenuTexts mainMenuTexts;
		
		/// <summary>
		/// Hints are labelled before the captions; every field must be assigned, or this throws
		/// NullReferenceException at the first null one.
		/// </summary>
		public void SetData()
		{
			playToEarn.SetHint(Loc.GetText(0xc06edb7d));
			online.SetHint(Loc.GetText(0xe078dba6));
			upgrade.SetHint(Loc.GetText(0xbf5b7dfd));
			manage.SetHint(Loc.GetText(0x8605069c));
			spendPoints.SetHint(Loc.GetText(0x53da6686));
			strengths.SetHint(Loc.GetText(0xc95de480));
			mainMenuTexts.CareerMainMenuText.textField.SetText(Loc.GetText(0x4686c799));
			mainMenuTexts.PlayToEarnMenuText.textField.SetText(Loc.GetText(0x222ca2f0));
			mainMenuTexts.OnlineMatchesMenuText.textField.SetText(Loc.GetText(0x1b675e3d));
			mainMenuTexts.UpgradeMenuText.textField.SetText(Loc.GetText(0x233dfcde));
			mainMenuTexts.ManagePlayersMenuText.textField.SetText(Loc.GetText(0xc1e1fad6));
			mainMenuTexts.SpendPointsMenuText.textField.SetText(Loc.GetText(0x4283e81d));
			mainMenuTexts.Heading.textField.SetText(Loc.GetText(0x9e7c3f94));
		}
		
		/// <summary>
		/// Maps token 1017 and tokens 1022 to 1027 to fields, casting each value; unknown tokens go
		/// to MovieClip's SetFastValue.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1022: { playToEarn = (PlayToEarn) value; break; }
				case 1023: { online = (OnlineMatches) value; break; }
				case 1024: { upgrade = (Upgrade) value; break; }
				case 1025: { manage = (Manage) value; break; }
				case 1026: { spendPoints = (SpendPoints) value; break; }
				case 1027: { strengths = (Strengths) value; break; }
				case 1017: { mainMenuTexts = (MainMenuTexts) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		/// <summary>
		/// Its seven token values match the seven switch cases above.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(-619043997, 1119465419), 1022 }, { new FastTokenKey(1319026786, 1412851636), 1023 }, { new FastTokenKey(-1393053988, -1556598968), 1024 }, { new FastTokenKey(2045334589, -2002464130), 1025 }, { new FastTokenKey(-2056021071, 1632148615), 1026 }, { new FastTokenKey(-1299065311, -1514303357), 1027 }, { new FastTokenKey(-1088636832, -1527286212), 1017 } };
	}
}
