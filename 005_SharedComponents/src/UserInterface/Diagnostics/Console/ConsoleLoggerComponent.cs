using Ixtarex.Casper.Input;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using System;

namespace SharedComponents.UserInterface.Diagnostics.Console
{
    /// <summary>
    /// Registered under the console component path.
    /// </summary>
    [Component("Debug/Console", false)]
    public class ConsoleLoggerComponent : DebugComponent
    {
        /// <summary>
        /// Creates a new console logger component.
        /// </summary>
        public ConsoleLoggerComponent()
        {
        }

        /// <summary>
        /// Hide and remove all logs.
        /// </summary>
        public override void OnStop()
        {
            // Disposing hides the console log and removes it.
            Dispose();
        }

        protected override void SetVisibility(bool value)
        {
            if (value)
            {
                // Shows the log menu on the shared DebugComponent menu stack, with the same toggle
                // key and sequence.
                ConsoleLogger.RunConsoleLogMenuAt(
                    SwfComponent, MenuStack, ToggleKey, ToggleTapSequence);
            }
            else
            {
                RemoveLogger();
            }
        }

        /// <summary>
        /// Remove and hide all logs.
        /// </summary>
        private void RemoveLogger()
        {
            ConsoleLogger.RemoveConsoleLog();
        }
    }
}
