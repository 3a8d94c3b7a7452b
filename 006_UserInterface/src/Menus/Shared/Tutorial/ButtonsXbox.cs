/*
 * Declares a partial MovieClip type with no display objects in this part. It joins IFastAccess
 * through an explicit SetFastValue and a static, class-wide token map.
 */
using Ixtarex.Aspects;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Tutorial
{
	public partial class ButtonsXbox
	#region Display Objects
    :
Ixtarex.Engine.UI.Flash.Display.MovieClip, IFastAccess
	{
        #region fast access
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
	#endregion
}
