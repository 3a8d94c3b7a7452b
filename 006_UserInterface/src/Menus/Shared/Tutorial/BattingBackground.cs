/*
 * Defines a MovieClip that holds a loader clip, three text fields and an Image field. Its public
 * calls take a background path, a show flag for the text, image removal and language setup. The
 * fast-access token map is static, so one map serves every instance of the class.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
	public class BattingBackground
	#region Display Objects
	:
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
		#region Display Objects
		public Ixtarex.Engine.UI.Flash.Display.MovieClip loader;
		public Ixtarex.Engine.UI.Flash.Text.Textfield ballLeftText;
		public Ixtarex.Engine.UI.Flash.Text.Textfield ballRightText;
		public Ixtarex.Engine.UI.Flash.Text.Textfield strikeText;
		#endregion Display Objects
		Image image;

		public void SetBackground(string path)
		{
		}
		public void ShowText(bool show)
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
