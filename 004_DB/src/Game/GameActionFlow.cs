/*
 * Holds the state of one play in progress: its time, outcome, queued event messages, the plates
 * held by each runner, the thrower and the forward runners. The copy constructor gives the new
 * object its own collections, but the plate lists stored in the dictionary stay shared with the
 * source.
 */
using System;
using System.Collections.Generic;

namespace Game
{
	[Serializable]
	public class GameActionFlow
	{
		public float								timeOfPoint;
		public RoundOutcome							roundOutcome;
		public List<GameEventMessage>				gameEventQueue;
		public Dictionary<SharedObjectId, List<PlateId>> runnersControlState;
		public SharedObjectId						thrower;
		public List<SharedObjectId>					forwardRunners;

		public GameActionFlow()
		{
			timeOfPoint = 0.0f;
			runnersControlState = new Dictionary<SharedObjectId, List<PlateId>>();
			roundOutcome = new RoundOutcome();
			gameEventQueue = new List<GameEventMessage>();
			// A cast of -1 marks that no thrower is set yet.
			thrower = (SharedObjectId)(-1);
			forwardRunners	= new List<SharedObjectId>();
		}

		public GameActionFlow(GameActionFlow other)
		{
			timeOfPoint = other.timeOfPoint;
			// This copies only the dictionary itself, so each PlateId list value is the same
			// instance in both objects.
			runnersControlState = new Dictionary<SharedObjectId, List<PlateId>>(other.runnersControlState);
			roundOutcome = other.roundOutcome;
			gameEventQueue = new List<GameEventMessage>(other.gameEventQueue);
			thrower = other.thrower;
			forwardRunners = new List<SharedObjectId>(other.forwardRunners);
		}
	}
}
