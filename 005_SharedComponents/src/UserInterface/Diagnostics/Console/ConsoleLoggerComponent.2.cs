/*
 * A debug component that shows or hides ConsoleLogMenu through MenuStack, toggled by the
 * back-quote key or a tap sequence; stopping the component hides it.
 */
namespace SharedComponents.UserInterface.Diagnostics.Console
{
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using SharedComponents;
	using SharedComponents.UserInterface.Diagnostics.Console;
	using Ixtarex.Aspects;

	[Component("Debug/Console", false)]
	public class ConsoleLoggerComponent : DebugComponent
	{
		public ConsoleLoggerComponent()
		{
			ToggleKey = InputManager.Key.BackQuote;
			ToggleTapSequence = "6844";
		}

		public override void OnStop()
		{
			base.OnStop();

			this.RemoveLogger();
		}

		private void RemoveLogger()
		{
			this.SetVisibility(false);
		}

		protected override void SetVisibility(bool value)
		{
			if (value)
			{
				// The menu type is registered before each push, since Push looks the menu up by
				// type.
				MenuStack.RegisterMenuType(typeof(ConsoleLogMenu), SwfComponent.Stage);
				MenuStack.Push(typeof(ConsoleLogMenu), MenuStack);
			}
			else
			{
				// The menu is popped only when it is on top, so a menu stacked above it stays.
				if (MenuStack.Top != null && MenuStack.Top.GetType() == typeof(ConsoleLogMenu))
				{
					MenuStack.Pop();
				}
			}
		}
	}
}
