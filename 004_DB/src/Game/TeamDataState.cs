/*
 * Serializable state of one team in a game: club, home or away side, human or AI control, fielding
 * strategies, current batter, scores, and arrays of athlete ids for the roster, defence, batting
 * order, substitutes and coaches. Each instance is built by one of three constructors. The JSON
 * constructor sets nothing, so its arrays stay null and the serializer fills them. The database
 * constructor hands setup to launchDefaults. The clone constructor copies scalar fields and array
 * references.
 */
using System;

namespace Game
{
	[Serializable]
	public partial class TeamDataState
	{
		public SharedObjectId					objectId;
		public DB.Club.ID						club;
		public HomeOrAway						homeOrAway;
		public TeamControlType					controlType;
		public DB.DifficultyLevel				aiLevel;
		public DB.FieldingStrategy				currentInfieldStrategy;
		public DB.FieldingStrategy				currentOutfieldStrategy;
		public int								currentBatter;
		public int								score;
		/// <summary>
		/// Holds per-inning scores kept next to the running total in score.
		/// </summary>
		public int[]							inningsScores;
		public DB.Athlete.ID[]					athletes;
		public DB.Athlete.ID[]					defensiveLayout;
		public DB.Athlete.ID[]					battingOrder;
		public DB.Athlete.ID[]					battingSubstitutes;
		public DB.Athlete.ID[]					pitchingSubstitutes;
		public DB.Athlete.ID[]					battingSubstitutesUsed;
		public DB.Athlete.ID[]					pitchingSubstitutesUsed;
		public DB.Athlete.ID[]					baseCoaches;
		public string							playerId;

		/// <summary>
		/// Only used for Json serializer
		/// </summary>
		[Obsolete("Only used for Json serializer")]
		public TeamDataState()
		{
			
		}

		/// <summary>
		/// Every field is set by launchDefaults from the given database.
		/// </summary>
		public TeamDataState(DB.Database database)
		{
			launchDefaults(database);
		}

		/// <summary>
		/// The arrays are assigned by reference, so the clone and the source share the same array
		/// instances, and writing inningsScores or battingOrder through one changes the other.
		/// </summary>
		public TeamDataState(TeamDataState stateToClone)
		{
			playerId							= stateToClone.playerId;
			objectId							= stateToClone.objectId;
			club								= stateToClone.club;
			homeOrAway							= stateToClone.homeOrAway;
			controlType							= stateToClone.controlType;
			aiLevel								= stateToClone.aiLevel;
			currentInfieldStrategy				= stateToClone.currentInfieldStrategy;
			currentOutfieldStrategy				= stateToClone.currentOutfieldStrategy;
			currentBatter						= stateToClone.currentBatter;
			score								= stateToClone.score;
			inningsScores						= stateToClone.inningsScores;
			athletes							= stateToClone.athletes;
			defensiveLayout						= stateToClone.defensiveLayout;
			battingOrder						= stateToClone.battingOrder;
			battingSubstitutes					= stateToClone.battingSubstitutes;
			pitchingSubstitutes					= stateToClone.pitchingSubstitutes;
			battingSubstitutesUsed				= stateToClone.battingSubstitutesUsed;
			pitchingSubstitutesUsed				= stateToClone.pitchingSubstitutesUsed;
			baseCoaches							= stateToClone.baseCoaches;
		}
	}
}
