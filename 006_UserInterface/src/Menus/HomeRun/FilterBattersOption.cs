/*
 * A CustomizeOption that lists IFastAccess again and implements SetFastValue explicitly, so an
 * interface call on an instance reaches this version rather than the base one. Its private static
 * map is a separate field from CustomizeOption's and is shared by all FilterBattersOption
 * instances.
 */
namespace UserInterface.Menus.HomeRun
{
	using DB;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using System.Collections.Generic;

    public class FilterBattersOption : CustomizeOption, IFastAccess
    {
        #region fastaccess

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FilterBattersOption() { }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        #endregion
    }
}
