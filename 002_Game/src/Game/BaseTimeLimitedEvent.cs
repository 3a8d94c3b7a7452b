/*
 * Serializable concrete subclass of TimeLimitedEvent that adds no members.
 */
using System;
using Ixtarex.Engine;

namespace Game
{
	[Serializable]
	public class BaseTimeLimitedEvent : TimeLimitedEvent
	{
	}
}
