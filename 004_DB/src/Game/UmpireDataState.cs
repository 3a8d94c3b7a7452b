/*
 * Umpire state that adds an umpire id to the athlete state.
 */
using DB;
using System;

namespace Game
{
	[Serializable]
	public class UmpireDataState : SimAthleteDataState
	{
		public UmpiresVisua.ID umpireId;

		/// <summary>
		/// The base constructor runs implicitly, so the other fields keep its unset defaults.
		/// </summary>
		public UmpireDataState(UmpiresVisua.ID newUmpireId, DB.Athlete.ID newId)
		{
			umpireId = newUmpireId;
			athleteId = newId;
		}

		public UmpireDataState(UmpireDataState stateToCopy) : base(stateToCopy)
		{
			umpireId = stateToCopy.umpireId;
		}
	}
}
