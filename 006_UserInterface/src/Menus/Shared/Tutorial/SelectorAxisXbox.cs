/*
 * Declares a partial MovieClip type with no display objects in this part. It implements
 * IFastAccess explicitly, with one static token map for the class.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class SelectorAxisXbox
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
