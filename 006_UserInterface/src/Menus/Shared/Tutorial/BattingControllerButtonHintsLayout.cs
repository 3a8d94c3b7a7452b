/*
 * Defines a MovieClip that groups eight hint clips, running from strike zone and batter
 * positioning through swing, timing, settings, emotes, bunt and steal. They sit behind one SetData
 * call that takes a Hint.ControllerHintType. As in the sibling classes, the fast-access map is
 * static and shared per class.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class BattingControllerButtonHintsLayout
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public BatStrikeZone batStrikeZone;
		public PositionBatter positionBatter;
		public SwingBat swingBat;
		public SwingTiming swingTiming;
		public SettingsHint settings;
		public EmotesHint emotes;
		public BuntBat buntBat;
		public StealBase stealBase;
		#endregion Display Objects
		public void SetData(Hint.ControllerHintType hintType)
		{
		}
		#region fast access
		static Dictionary<FastTokenKey, int> __FastAccessMap;
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
		#endregion	
	}
	#endregion
}
