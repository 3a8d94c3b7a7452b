/*
 * The contract for a loading screen. Implementers supply showing, hiding with or without an
 * animation flag, sizing to a Stage, setup and a language method.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;
namespace UserInterface.Permanent.Loading
{
	public interface ILoadingScreen
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void Show();
		[MethodImpl(MethodImplOptions.NoInlining)]
		void Hide();
		[MethodImpl(MethodImplOptions.NoInlining)]
		void Hide(bool animated);
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSize(Stage stage);
		/// <summary>
		/// Because of params, callers may pass any number of arguments, including none; they arrive
		/// as an array, which is empty when none are given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetUp(params object[] args);
		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetLanguage();
	}
}
