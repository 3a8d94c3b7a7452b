/*
 * Serializable per-athlete simulation state: team, object id, last plate, stamina, stance progress
 * and role. The parameterless and id-only constructors set the same unset defaults, and the copy
 * constructor copies all seven fields.
 */
using System;

namespace Game
{
	[Serializable]
	public class SimAthleteDataState
	{
		public DB.Athlete.ID			athleteId;
		public int						teamIndex;
		public SharedObjectId			objectId;
		public PlateId					lastPlateVisited;
		public int						stamina;
		public float					stanceProgress;
		public Role						currentRole;

		/// <summary>
		/// Only used for Json serializer
		/// </summary>
		[Obsolete("Only used for Json serializer")]
		public SimAthleteDataState()
		{
			athleteId							= DB.Athlete.ID.AthleteNone;
			teamIndex							= -1;
			// -1 means no shared object has been assigned yet, the same marker GameActionFlow uses
			// for an unset thrower.
			objectId							= (SharedObjectId)(-1);
			lastPlateVisited					= PlateId.None;
			stamina								= 0;
			stanceProgress						= 0.0f;
			currentRole							= Role.NoRole;
		}

		/// <summary>
		/// Same defaults as the parameterless constructor, except that the athlete id is given.
		/// </summary>
		public SimAthleteDataState(DB.Athlete.ID newId)
		{			
			athleteId							= newId;
			teamIndex							= -1;
			objectId							= (SharedObjectId)(-1);
			lastPlateVisited					= PlateId.None;
			stamina								= 0;
			stanceProgress						= 0.0f;
			currentRole							= Role.NoRole;
		}

		/// <summary>
		/// Each field is copied by assignment, so the copy keeps the source's team, object, plate,
		/// stamina, stance and role.
		/// </summary>
		public SimAthleteDataState(SimAthleteDataState stateToCopy)
		{			
			athleteId							= stateToCopy.athleteId;
			teamIndex							= stateToCopy.teamIndex;
			objectId							= stateToCopy.objectId;
			lastPlateVisited					= stateToCopy.lastPlateVisited;
			stamina								= stateToCopy.stamina;
			stanceProgress						= stateToCopy.stanceProgress;
			currentRole							= stateToCopy.currentRole;
		}
	}
}
