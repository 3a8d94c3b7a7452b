/*
 * Fills the batting-order tutorial page with localized text. Once SetFastValue has received the
 * four hint children and the text container, SetData labels each hint through SetHint and writes
 * five captions into the container's text fields.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class CareerBattingOrderLayout : MovieClip, IFastAccess
	{
		public HintPower power;
		public HintBatControl batControl;
		public HintSpeed speed;
		public HintFielding fielding;
		public BattingOrderMenuTexts battingOrderTexts;
		
		/// <summary>
		/// Dereferences every field, so calling it before all five are assigned throws
		/// NullReferenceException.
		/// </summary>
		public void SetData()
		{
			power.SetHint(Loc.GetText(0x10057815));
			batControl.SetHint(Loc.GetText(0x100570e7));
			speed.SetHint(Loc.GetText(0xaaff3ede));
			fielding.SetHint(Loc.GetText(0xa92555cf));
			battingOrderTexts.MoveText.textField.SetText(Loc.GetText(0x100188bb));
			battingOrderTexts.BunkText.textField.SetText(Loc.GetText(0x10019898));
			battingOrderTexts.HitAndRunText.textField.SetText(Loc.GetText(0x4a114c63));
			battingOrderTexts.TeamAlignmentText.textField.SetText(Loc.GetText(0x154ba879));
			battingOrderTexts.SwitchOrderText.textField.SetText(Loc.GetText(0x59dade7a));
		}
		
		/// <summary>
		/// Each case casts the incoming object to the field's type, so a value of another type
		/// throws InvalidCastException; unlisted tokens go to MovieClip's SetFastValue.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1022: { power = (HintPower) value; break; }
				case 1023: { batControl = (HintBatControl) value; break; }
				case 1024: { speed = (HintSpeed) value; break; }
				case 1025: { fielding = (HintFielding) value; break; }
				case 1020: { battingOrderTexts = (BattingOrderMenuTexts) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
		/// <summary>
		/// Its token values are exactly the five the switch above handles.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(-484637098, -175331646), 1022 }, { new FastTokenKey(77689934, -1514986210), 1023 }, { new FastTokenKey(391075873, -1021092473), 1024 }, { new FastTokenKey(1142745754, 680571645), 1025 }, { new FastTokenKey(-2099617771, -53817244), 1020 } };
	}
}
