/*
 * Declares a serializable event key built on a string-based custom value type. It nests a set of
 * callbacks in which each callback is held at most once.
 */
using Ixtarex.Aspects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Game
{
	[Serializable]
	public class GameEvent : CustomValueType<GameEvent, string>
	{
		[Serializable]
		public class ListenerList : HashSet<GameEventCallback>
		{
			public ListenerList() : base() { }
			public ListenerList(ListenerList listToCopy) : base(listToCopy) { }
			protected ListenerList(SerializationInfo info, StreamingContext context) : base(info, context) { }
		}
	}
}
