/*
 * Declares part of a MovieClip that holds a loader clip and an Image field. Its public calls take
 * a background path, remove the image and set the language. A static fast-access map is shared by
 * all instances.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class CareerBackground
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public Ixtarex.Engine.UI.Flash.Display.MovieClip loader;
		#endregion Display Objects

		Image image;
		public void SetBackground(string path)
		{
		}
		public void RemoveImage()
		{
		}
		public void SetLanguage()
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
