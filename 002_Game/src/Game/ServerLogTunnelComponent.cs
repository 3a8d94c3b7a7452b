/*
 * Forwards log entries from one end to the other while a synchronized flag is on. Enabling it
 * through ToggleLogTunnel registers a TunnelLogger with the log settings. That logger passes each
 * entry to the remote SendLogMessageToClient, and the receiving end adds the entry to its own log
 * at Critical level, tagged "Server".
 */
using System;
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Log = Ixtarex.Log;

namespace Game
{
	[Component("Game Specific/Multiplayer/Server Log Tunnel")]
	[Fast]
	public class ServerLogTunnelComponent: Component
	{
		public class TunnelLogger : ILogger
		{
			ServerLogTunnelComponent _parent = null;

			public TunnelLogger(ServerLogTunnelComponent parent)
			{
				_parent = parent;
			}

			public void EntryAdded(LogEntry entry)
			{
				// Only Warning and Debug entries are filtered out; every other level is forwarded.
				if (_parent != null && entry.Level != LogLevel.Warning && entry.Level != LogLevel.Debug)
				{
					_parent.SendLogMessageToClient(entry.Message, entry.Exception, entry.File, entry.Member, entry.Line);
				}
			}
		}
		TunnelLogger _tunnelLogger = null;

		[RemoteServerClient]
		public void SendLogMessageToClient(string message, Exception exception, string file, string member, int line)
		{
			if (this.RemoteCall().InvokeAndIsRemoteEnd(message, exception, file, member, line))
				Log.AddEntry(LogLevel.Critical, message, "Server", null, exception, file, member, line);
		}

		[RemoteClientServer]
		public void ToggleLogTunnel(bool enabled)
		{
			if (this.RemoteCall().InvokeAndIsRemoteEnd(enabled))
			{
				// Repeating the current value does nothing, so at most one logger is registered at
				// a time.
				if(_TunnelServerLoggingToClient != enabled)
				{
					_TunnelServerLoggingToClient = enabled;
					if (enabled)
					{
						_tunnelLogger = new TunnelLogger(this);
						Log.Settings.AddLogger(_tunnelLogger);
					}
					else
					{
						Log.Settings.RemoveLogger(_tunnelLogger);
						_tunnelLogger = null;
					}
				}
			}
		}

		protected override void OnDestroy()
		{
			// The logger is registered with the general log, so it goes with the component.
			Log.Settings.RemoveLogger(_tunnelLogger);
			_tunnelLogger = null;
		}

		[SyncReliable]
		public bool TunnelServerLoggingToClient
		{
			get { return _TunnelServerLoggingToClient; }
			set { ToggleLogTunnel(_TunnelServerLoggingToClient = value); }
		}
		bool _TunnelServerLoggingToClient = false;
	}
}
