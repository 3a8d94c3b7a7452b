/*
 * Defines a MovieClip with no child display objects. It joins IFastAccess through an explicit
 * SetFastValue and a static token map shared by all instances.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class MissingControlBunt
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
 #pragma warning restore
		#region fast access
		static Dictionary<FastTokenKey, int> __FastAccessMap;
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
		#endregion	
	}
	#endregion
}
