/*
 * Fills the defensive tutorial page. SetFastValue stores the single text container under token
 * 1020, and SetData then writes six localized captions into its text fields.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class CareerDefensiveLayout : MovieClip, IFastAccess
	{
		public DefensiveMenuTexts defensiveLayoutTexts;
		
		/// <summary>
		/// Needs defensiveLayoutTexts assigned first; while it is null, the first line throws
		/// NullReferenceException.
		/// </summary>
		public void SetData()
		{
			defensiveLayoutTexts.DiveText.textField.SetText(Loc.GetText(0x5704f0c8));
			defensiveLayoutTexts.CatchText.textField.SetText(Loc.GetText(0x8c53f35c));
			defensiveLayoutTexts.ShuffleText.textField.SetText(Loc.GetText(0x7a1c9d00));
			defensiveLayoutTexts.RefineText.textField.SetText(Loc.GetText(0x975df832));
			defensiveLayoutTexts.SwitchText.textField.SetText(Loc.GetText(0xb80823e2));
			defensiveLayoutTexts.StateText.textField.SetText(Loc.GetText(0x225aa050));
		}
		/// <summary>
		/// A wrongly typed value for token 1020 throws InvalidCastException; other tokens go to the
		/// base class.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1020: { defensiveLayoutTexts = (DefensiveMenuTexts) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(100667108, 452813736), 1020 } };
	}
}
