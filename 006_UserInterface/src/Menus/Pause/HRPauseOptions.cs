/*
 * Declares a pause-menu section, derived from BaseSection, whose public fields hold five TabButton
 * controls, a back button and a title text field. Quit, tips and restart each get a parameterless
 * delegate type, a private field of that type, a public Press method and a public event with
 * explicit add and remove accessors. The private ShowTips, ShowRestart and QuitGame methods each
 * take a single object argument. Every method and accessor here is marked NoInlining, so the JIT
 * always compiles it as a separate call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Display.Filters;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Game.Base;
using Ixtarex.Util;
using UserInterface.Core.Navigation;
using UserInterface.Menus.Options;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Pause
{
	public class HRPauseOptions : BaseSection, IFastAccess
	{
		/// <summary>
		/// All three delegate types take no arguments and return void, so a subscriber learns only
		/// that the action happened, not which control raised it.
		/// </summary>
		public delegate void QuitPressedDelegate();

		public delegate void RestartPressedDelegate();

		public delegate void TipsPressedDelegate();

		private HRPauseOptions.QuitPressedDelegate m_quitPressed;

		private HRPauseOptions.TipsPressedDelegate m_tipsPressed;

		private HRPauseOptions.RestartPressedDelegate m_restartPressed;

		public TabButton btnRestart;

		public TabButton btnSettings;

		public TabButton btnHelp;

		public TabButton btnQuit;

		public TabButton btnTips;

		public MatchOptionsBackButton btnBack;

		public Textfield txtTitle;

		/// <summary>
		/// Static, so every instance of this class shares one map from FastTokenKey to int.
		/// </summary>
		private static Dictionary<FastTokenKey, int> __FastAccessMap;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PressQuit() { }

		/// <summary>
		/// Because the accessors are written out, += and -= on QuitPressed run these add and remove
		/// bodies instead of a compiler-generated backing field.
		/// </summary>
		public event QuitPressedDelegate QuitPressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { }
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PressTips() { }

		public event TipsPressedDelegate TipsPressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { }
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PressRestart() { }

		public event RestartPressedDelegate RestartPressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add { }
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLanguage() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUpButtonActions() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Show() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowTips(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowRestart(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void QuitGame(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HRPauseOptions() { }

		/// <summary>
		/// An explicit interface implementation, so it can be called only through an IFastAccess
		/// reference, never as a member of HRPauseOptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
