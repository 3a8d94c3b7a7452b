/*
 * Base class for tutorial hints: a MovieClip with one title text field, assigned through
 * SetFastValue token 1021. SetHint may swap the alignment, writes the label, and then shifts
 * title.y by the change in text height when the field wraps or HintStrings.IsArabicLanguage() is
 * true. The alignment starts as Center and is protected, so subclasses can set it before labels
 * are written.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class Hint : MovieClip, IFastAccess
	{
		public enum HintType
		{
			Mobile,
			TV,
			Qwerty,
			Azerty,
			Default,
			PitchLocation,
			PitchType,
			PressAtTheRight,
			PressButtonInDifferentTimes,
		}

		public enum ControllerHintType
		{
			Playstation,
			Xbox,
			Generic,
			PitchLocation,
			PitchType,
			PressAtTheRight,
			PressButtonInDifferentTimes,
		}

		public enum Align
		{
			Top,
			Bottom,
			Center,
		}

		public const string MOBILE_FRAME = "MOBILE";
		public const string TV_FRAME = "TV";
		public const string QWERTY_FRAME = "QWERTY";
		public const string AZERTY_FRAME = "AZERTY";
		public const string PLAYSTATION_FRAME = "Playstation";
		public const string XBOX_FRAME = "XBox";
		public const string GENERIC_FRAME = "Generic";
		
		public Textfield title;
		/// <summary>
		/// Reference height that AlignText compares the newly measured text height against.
		/// </summary>
		private float initialTextHeight;
		/// <summary>
		/// With Center, AlignText leaves title.y unchanged.
		/// </summary>
		protected Align alignment = Align.Center;
		
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int> { { new FastTokenKey(1099248688, -293847024), 1021 }, { new FastTokenKey(-641819017, -479316001), 1022 }, { new FastTokenKey(973253040, -235734034), 1023 }, { new FastTokenKey(-1028952687, -2128935345), 1024 }, { new FastTokenKey(529165397, -1153659523), 1025 }, { new FastTokenKey(1373128838, -1376162414), 1026 }, { new FastTokenKey(-1135021620, -119751700), 1027 }, { new FastTokenKey(-2028869693, 1293407262), 1028 }, { new FastTokenKey(-362030725, -1766044185), 1029 }, { new FastTokenKey(-1000364018, -1235776748), 1030 }, { new FastTokenKey(-1016143469, -463526813), 1031 }, { new FastTokenKey(-2043141383, 1187347432), 1032 }, { new FastTokenKey(1355595874, 924175978), 1033 }, { new FastTokenKey(1557084736, -2017035713), 1034 }, { new FastTokenKey(1859270139, 319516902), 1035 }, { new FastTokenKey(1454178007, -1120163344), 1036 }, { new FastTokenKey(-2015711415, -1594867362), 1037 }, { new FastTokenKey(1726610711, -406526255), 1038 }, { new FastTokenKey(-2005615824, -280179216), 1039 }, { new FastTokenKey(-1428884463, -426113629), 1040 }, { new FastTokenKey(-2063179843, -2050505014), 1041 }, { new FastTokenKey(1223144834, -219247751), 1042 }, { new FastTokenKey(1424846866, 1038272250), 1043 }, { new FastTokenKey(-1573270338, -226602095), 1044 }, { new FastTokenKey(435506616, -1702740627), 1045 }, { new FastTokenKey(20674129, -1529016299), 1046 }, { new FastTokenKey(1826762785, -1048675152), 1047 }, { new FastTokenKey(-391195697, -806602739), 1048 }, { new FastTokenKey(-687869657, -414271821), 1049 }, { new FastTokenKey(2081925159, -2119094620), 1050 } };
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetHint(LocId label)
		{
			// Runs before SetText, so any swapped alignment is already in place when AlignText
			// runs.
			CheckArabicAligmnent();
			title.SetText(label);
			// The position changes only when the field wraps or the language check is true.
			if (title.wordWrap || HintStrings.IsArabicLanguage())
			{
				AlignText();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckArabicAligmnent()
		{
			// With Arabic and word wrap, Top and Bottom swap while Center stays; the swap happens
			// on every call, so two SetHint calls bring the alignment back to where it started.
			if (HintStrings.IsArabicLanguage())
			{
				if (title.wordWrap)
				{
					if (alignment == Align.Top)
					{
						alignment = Align.Bottom;
					}
					else if (alignment == Align.Bottom)
					{
						alignment = Align.Top;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AlignText()
		{
			// textHeight is read after SetText, so it measures the text just set.
			float currentTextHeight = title.textHeight;
			// With initialTextHeight 40 and a new height of 60, Top moves y by 40 - 60 = -20,
			// Bottom by 20 - 30 = -10, and Center not at all.
			if (alignment == Align.Top)
			{
				// The offset is added to the current y, so repeated calls add up their shifts
				// instead of returning to a base position.
				title.y = title.y + (initialTextHeight - currentTextHeight);
			}
			else if (alignment == Align.Bottom)
			{
				title.y = title.y + (initialTextHeight / 2f) - (currentTextHeight / 2f);
			}
		}
		
		/// <summary>
		/// Only token 1021 is handled here; the map's other tokens, 1022 to 1050, go to MovieClip's
		/// SetFastValue.
		/// </summary>
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 1021: { title = (Textfield) value; break; }
				default: { base.SetFastValue(token, level, value); break; }
			}
		}
	}
}
