/*
 * Defines a MovieClip whose nested menuFrame enum names its frames. The controller buttons layouts
 * cast a member to int, 0 for Xbox and 1 for PlayStation, and assign it to currentFrame.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class SelectorMenu
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Nested Types
		public enum menuFrame
		{
			xboxMenuSelector,
			playStationMenuSelector,
		};
		#endregion	
		#region fast access
		static Dictionary<FastTokenKey, int> __FastAccessMap;
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
		#endregion	
	}
	#endregion
}
