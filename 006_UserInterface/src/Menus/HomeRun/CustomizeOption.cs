/*
 * An AnimatedTabButton that also implements IFastAccess and keeps a static token map of its own.
 * FilterBattersOption and FilterPitchersOption derive from it and list IFastAccess again, so when
 * called through the interface their own SetFastValue runs instead of this one.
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

    public class CustomizeOption : AnimatedTabButton, IFastAccess
    {
        #region fastaccess

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CustomizeOption() { }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        #endregion
    }
}
