using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Game.GameEvents
{
	/// <summary>
	/// Utilities that link the Server and Client GameEvent systems together. Used to serialize and deserialize messages between the 2
	/// using GameEventFiles corresponding to events.
	/// </summary>
	public static class GameEventUtils
	{
		/// <summary>
		/// Dictionary that pulls all events from UIGameEvents that hold an EventTrigger attribute, to map their Category names to their string values.
		/// </summary>
		public static readonly Dictionary<String, String> AvailableGameEventsByCategoryToRawValue;

		/// <summary>
		/// Dictionary that pulls all events from UIGameEvents that hold an EventTrigger attribute, to map their string values to their Category names.
		/// </summary>
		public static readonly Dictionary<String, String> AvailableGameEventsByRawValueToCategory;

		/// <summary>
		/// Runs once before either dictionary is first used, and as readonly fields they can be
		/// assigned only here. An exception thrown here makes the whole type unusable through
		/// TypeInitializationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GameEventUtils()
		{
		}
	}
}
