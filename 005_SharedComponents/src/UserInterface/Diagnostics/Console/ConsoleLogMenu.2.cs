/*
 * A menu holding a console viewer fed by its own logger, registered with Settings on construction
 * and removed on disposal, so the viewer receives log output only while the menu lives.
 */
namespace SharedComponents.UserInterface.Diagnostics.Console
{
	using Ixtarex.Casper.Navigation;
	using static Ixtarex.Log;
	using SharedComponents;
	using SharedComponents.UserInterface.Diagnostics.Console;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Aspects;

	public class ConsoleLogMenu : Menu
	{
		[Fast] public ConsoleViewer consoleViewer;

		[Fast] public ILoggerPlus consoleLogger;

		public ConsoleLogMenu()
		{
			this.consoleLogger = new ConsoleLogger(-1).Register(Settings.AddLogger);
			this.consoleViewer = new ConsoleViewer(this.consoleLogger);

			this.AddChild(this.consoleViewer);
		}

		public override void SetLanguage()
		{
			// Skip
		}

		public override void Dispose()
		{
			base.Dispose();

			// Removing the logger added in the constructor stops further entries reaching the
			// disposed viewer.
			Settings.RemoveLogger(this.consoleLogger);
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			// Only the new size is passed on; the size differences are ignored.
			this.consoleViewer.Resize(width, height);
		}
	}
}
