/*
 * Extension methods that put game event broadcasting and listening onto the engine's World. The
 * broadcast overloads take an event with or without a sender and args, or a prebuilt
 * GameEventMessage. Listening and stopping both pair a GameEvent with a GameEventCallback.
 */
using Ixtarex.Engine;

namespace Game
{
	public static class BroadcastExtentions
	{
		public static void BroadcastGameEvent(this World world, GameEvent eventToBroadcast, SharedObjectId sender, GameEventArgs args)
		{
		}

		public static void BroadcastGameEvent(this World world, GameEventMessage eventToBroadcast)
		{
		}

		public static void BroadcastGameEvent(this World world, GameEvent eventToBroadcast, GameEventArgs args)
		{
		}

		public static void BroadcastGameEvent(this World world, GameEvent eventToBroadcast, SharedObjectId sender)
		{
		}

		public static void BroadcastGameEvent(this World world, GameEvent eventToBroadcast)
		{
		}

		public static void ListenForBroadcastGameEvent(this World world, GameEvent listenForEvent, GameEventCallback callback)
		{
		}

		public static void StopListeningForBroadcastGameEvent(this World world, GameEvent listenForEvent, GameEventCallback callback)
		{
		}
	}
}
