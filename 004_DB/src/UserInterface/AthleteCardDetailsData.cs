/*
 * Holds the detailed view of an athlete card. Name, tier name, nickname and pitch style are
 * localization ids rather than text, and salary, training cost, perk and batting position sit
 * beside them.
 */
using System.Collections.Generic;
using DB;
using Ixtarex.Engine;
using Game;

namespace UserInterface
{
	public partial struct AthleteCardDetailsData
	{
		public LocId				athleteName;
		public Athlete.ID			athleteId;
		public bool					isSuperAthete;
		public Tier.ID 				tierId;
		public string				tierFrame;
		public LocId				tierName;
		public LocId				nickname;
		public LocId				pitchStyle;
		public string				avatarFile;
		public string				backgroundFrame;
		public float				averageStars;
		public int					maxStars;
		public int					battingPosition;
		public PerkTypes            perkType;
		/// <summary>
		/// This list is null in a default instance, because a struct's reference fields start as
		/// null.
		/// </summary>
		public List<AthleteAttributeData> athleteStars;
		public bool					isRightHanded;
		public int					salary;
		public int					trainingCost;
		public FieldPositions 		fieldPosition;
	}
}
