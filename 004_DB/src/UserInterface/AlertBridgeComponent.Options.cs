using System;
using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>
    /// The command messages the baseball settings pane (006 Options GameSettings) uses on the alert bridge: a
    /// listener kept under a command id (several may share one), and a command sent by name with its time-out
    /// (ms) and data, handed to whoever listens to CommandSent.
    /// </summary>
    public partial class AlertBridgeComponent
    {
        private readonly Dictionary<int, List<Delegate>> commandListeners = new Dictionary<int, List<Delegate>>();

        /// <summary>Raised with each command sent: its name, time-out (ms) and data.</summary>
        public event Action<string, int, object> CommandSent;

        public void MSRegisterListener(int commandId, Delegate listener)
        {
            List<Delegate> list;
            if (!commandListeners.TryGetValue(commandId, out list))
                commandListeners.Add(commandId, list = new List<Delegate>());
            list.Add(listener);
        }

        public void MSSendCommand(string name, int timeoutMs, object data)
        {
            CommandSent?.Invoke(name, timeoutMs, data);
        }
    }
}
