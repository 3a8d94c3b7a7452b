/*
 * A SimpleButton subclass with IFastAccess support, used as the type of the left and right touch
 * panels in HRHandSelectMenu. It keeps a private static token map shared by all its instances.
 */
namespace UserInterface.Menus.HomeRun
{
	using DB;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using SharedComponents.UserInterface.Control;
	using UserInterface;
	using System.Collections.Generic;

    public class HandTouchPanel : SimpleButton, IFastAccess
    {
		#region fastaccess

		/// <summary>
		/// One map per class, shared by every HandTouchPanel instance.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HandTouchPanel() { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }

		#endregion
    }
}
