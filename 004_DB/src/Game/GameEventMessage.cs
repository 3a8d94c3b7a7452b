using System;

using DB;

namespace Game
{
	/// <summary>
	/// Serializable so a message can travel between players. The event type is held as a string
	/// rather than as the enum.
	/// </summary>
	[Serializable]
	public class GameEventMessage
	{
#region Publicly Accessible Data
		/// <summary>
		/// The event to broadcast.
		/// </summary>
		public string gameEventType;

		/// <summary>
		/// The object to trigger the event on.
		/// </summary>
		public SharedObjectId targetObject;

		/// <summary>
		/// The object the event was triggered by.
		/// </summary>
		public SharedObjectId sender;

		/// <summary>
		/// The arguments for any callbacks that listen to the event.
		/// </summary>
		public GameEventArgs args;

		/// <summary>
		/// The player that will receive the event. By default that is the remote user.
		/// </summary>
		public string targetPlayer;
#endregion

#region Consstructors
		public GameEventMessage() {}
		public GameEventMessage(GameEvent gameEventType, GameEventArgs args, SharedObjectId targetObject = SharedObjectId.None, string targetPlayer = null)
		{
			// Stores the enum member's name, so renaming a GameEvent member changes the string
			// receivers see.
			this.gameEventType = gameEventType.ToString();
			// The sender is not set by this constructor and keeps its default until assigned.
			this.targetObject = targetObject;
			this.args = args;
			this.targetPlayer = targetPlayer;
		}

#endregion
	}
}
