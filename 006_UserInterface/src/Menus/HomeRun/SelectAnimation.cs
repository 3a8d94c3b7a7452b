/*
 * A MovieClip with IFastAccess support that holds label and selected child clips and exposes
 * SetSelected(bool). HRHandSelectMenu holds one instance for each side.
 */
namespace UserInterface.Menus.HomeRun
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using System.Collections.Generic;

    public class SelectAnimation : MovieClip, IFastAccess
    {
        public MovieClip label;
        /// <summary>
        /// Public child clips, null until assigned.
        /// </summary>
        public MovieClip selected;

        #region fastaccess

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SelectAnimation() { }

        /// <summary>
        /// Takes the wanted state as a bool, so one call handles both turning the selection on and
        /// turning it off.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSelected(bool select) { }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        #endregion
    }
}
