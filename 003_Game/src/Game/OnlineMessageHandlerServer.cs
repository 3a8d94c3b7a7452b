/*
 * Sends simulation messages and game events from the server to its clients. The parameterless
 * constructor takes no dependencies, so the sim and connection manager arrive through Init, and
 * Update then runs with the elapsed time. Public senders cover plain messages, game events, events
 * aimed at a shared object, debug events and action responses. The protected SendOnlineMessage and
 * SendRestoreReplyToClient sit beneath them, and the optional targetPlayerId and playerId
 * parameters default to null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;
using SharedComponents;

namespace Game
{
	public class OnlineMessageHandlerServer : OnlineMessageHandler
	{
		protected bool m_readyToSend;
		protected int m_currentMessageId;
		protected OnlineConnectionManager m_connectionManager;
		protected ActionSim m_sim;
		/// <summary>
		/// A HashSet keeps each string once, so the same entry added twice stays a single pending
		/// item.
		/// </summary>
		protected HashSet<string> m_pendingRestoreRequests;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(ActionSim sim, OnlineConnectionManager connectionManager)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Update(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnMessageProcessingError(OnlineMessage message, string error)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetReady()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendMessageToClient(DB.OnlineMessageType messageType, object payload = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AskIfClientsAreReady(string matchGuid)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyOfGameEvent(string gameEventType, GameEventArgs args, string targetPlayerId = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TriggerGameEventOnRemoteObject(string gameEventType, SharedObjectId triggerTarget,
			GameEventArgs args, string targetPlayerId = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyOfDebugGameEvent(string gameEventType, GameEventArgs args, string targetPlayerId = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckForRestoreReply()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendSeverActionResponse(ServerActionResponse actionResponse)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SendRestoreReplyToClient(string requestingClient)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SendOnlineMessage(DB.OnlineMessageType messageType, object payload, string playerId = null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OnlineMessageHandlerServer()
		{
		}
	}
}
