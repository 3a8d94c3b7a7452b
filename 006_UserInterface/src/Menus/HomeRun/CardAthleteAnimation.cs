/*
 * A partial TabAudioButton subclass that holds an AthleteCardSmall and exposes calls to set
 * selection, play show, remove and selected animations, and write State. It also takes part in the
 * IFastAccess scheme with a static token map of its own. Because the class is partial, any other
 * CardAthleteAnimation declaration in this namespace and assembly is merged with these members, so
 * new member names must not clash with it.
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
	using UserInterface.Menus.Shared.Cards;
	using UserInterface.Menus.Results;
	using System.Collections.Generic;

    public partial class CardAthleteAnimation : TabAudioButton, IFastAccess
    {
        /// <summary>
        /// Public, so code outside the class can read or replace the card directly; the field is
        /// null until something assigns it.
        /// </summary>
        public AthleteCardSmall card;
        /// <summary>
        /// Private string constants: compile-time values that can serve as switch case labels and
        /// are copied into each use inside this class.
        /// </summary>
        private const string SHOW_ANIM_START = "show_anim_start";
        private const string REMOVE_ANIM_START = "remove_anim_start";
        private const string SELECTED_ANIM_START = "selected_anim_start";
        private const string TAPPED_ANIM_START = "tapped_anim_start";

		#region FastAccess
		/// <summary>
		/// Static, so every CardAthleteAnimation instance shares one map; being private, it is a
		/// different field from any same-named map in a base or derived class.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		/// <summary>
		/// NoInlining on this and the following members stops the JIT from inlining them, so each
		/// keeps its own stack frame and method identity at run time.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CardAthleteAnimation() { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSelection(bool select) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowAnimation() { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveAnimation() { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SelectedAnimation() { }

		/// <summary>
		/// Overrides only the setter of the base State property; C# lets an override replace a
		/// single accessor, so reads still go to the inherited getter.
		/// </summary>
		public override string State { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }

		/// <summary>
		/// An explicit interface implementation, reachable only through an IFastAccess reference
		/// and not through a CardAthleteAnimation-typed variable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }

		#endregion
	}
}
