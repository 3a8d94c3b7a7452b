/*
 * Defines a MovieClip with the same eight hint clips as HomeRunControllerLayout. Its SetData takes
 * a Hint.HintType rather than a controller hint type, and it has no call for hiding hints.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class HomeRunDefaultLayout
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
		public void SetData(Hint.HintType type)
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
