/*
 * Fills the starting-pitcher tutorial page. Four hint children get labels through SetHint and two
 * captions go into the text container, once SetFastValue has assigned the fields.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class CareerStartingPitcherLayout : MovieClip, IFastAccess
	{
		public HintControl control;
		public HintStamina stamina;
		public HintVelocity velocity;
		public HintFielding fielding;
		public StartingPitcherMenuTexts startingPitcherTexts;
		
		/// <summary>
		/// Throws NullReferenceException if any of the five fields is still unassigned.
		/// </summary>
		public void SetData()
		{
			control.SetHint(Loc.GetText(0x4b939a0c));
			stamina.SetHint(Loc.GetText(0xaaff3ede));
			velocity.SetHint(Loc.GetText(0xa92555cf));
			fielding.SetHint(Loc.GetText(0x1cbdc9ad));
			startingPitcherTexts.ReleaseBbuttonText.textField.SetText(Loc.GetText(0x599ffc7e));
			startingPitcherTexts.PostionTextTo.textField.SetText(Loc.GetText(0x9b8855b5));
		}
		
		/// <summary>
		/// The text container arrives under token 1016 here, not 1020 as in the batting-order and
		/// defensive layouts, so token numbers only have meaning within each class.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1022: { control = (HintControl) value; break; }
				case 1023: { stamina = (HintStamina) value; break; }
				case 1024: { velocity = (HintVelocity) value; break; }
				case 1025: { fielding = (HintFielding) value; break; }
				case 1016: { startingPitcherTexts = (StartingPitcherMenuTexts) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		/// <summary>
		/// Keys map to 1022 through 1025 and 1016, the five cases above.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(-1002758778, -2112085232), 1022 }, { new FastTokenKey(867622685, -1106136449), 1023 }, { new FastTokenKey(-864816476, -1208762555), 1024 }, { new FastTokenKey(-1017919042, -2046116302), 1025 }, { new FastTokenKey(2035158648, -280540170), 1016 } };
	}
}
