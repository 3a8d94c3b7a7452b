namespace UserInterface.Menus.HomeRun
{
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using System.Collections.Generic;

    /// <summary>
    /// A MovieClip with IFastAccess support that exposes a parameterless SetSelected and a private
    /// LoopAnim that takes a MovieClip. HRHandSelectMenu holds one instance in its tick field.
    /// </summary>
    public class TickAnimation : MovieClip, IFastAccess
    {
        #region fastaccess

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TickAnimation() {}

		/// <summary>
		/// Takes no argument, so it only moves toward one state, unlike
		/// SelectAnimation.SetSelected(bool).
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelected() {}

		/// <summary>
		/// Private and takes the clip as a parameter, so it can act on any MovieClip handed to it,
		/// not only on this instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoopAnim(MovieClip movie) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) {}
        #endregion
    }
}
