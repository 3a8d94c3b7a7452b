/*
 * Defines a MovieClip that groups four hint clips, for advancing bunts, steal hints, fastest
 * runners and bunt hits, behind one parameterless SetData call. Its static fast-access map is
 * shared by all instances.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class BattingBuntStealLayout
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public AdvanceBunts advanceBunts;
		public StealHint stealHint;
		public FastestRunners fastestRunner;
		public BuntHit buntHit;
		#endregion Display Objects
		public void SetData()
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
