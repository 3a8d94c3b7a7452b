/*
 * Defines a MovieClip holding the same eight hint clips as HomeRunDefaultLayout, from batter
 * positioning to super targets. SetData takes a Hint.ControllerHintType, and HideSpecificHints
 * takes an optional flag that defaults to false.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class HomeRunControllerLayout
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public PositionBatter positionBatter;
		public SwingBat swingBat;
		public Chase chase;
		public HitTargets hitTargets;
		public SettingsHint settings;
		public Swings swings;
		public Multiplier multiplier;
		public SuperTarget superTarget;
		#endregion Display Objects
		public void SetData(Hint.ControllerHintType hintType)
		{
		}
		public void HideSpecificHints(bool hideRequired = false)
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
