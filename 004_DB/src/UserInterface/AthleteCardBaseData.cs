/*
 * Holds what an athlete card shows: ids for athlete, club and tier, plus frame and avatar file
 * names. It also carries name and nickname, average and maximum stars, four numbered stats,
 * handedness, field position, an icon type and sub-name text.
 */
using DB;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;

namespace UserInterface
{
	public partial struct AthleteCardBaseData
	{
		public Athlete.ID			athleteId;
		public bool 				isPlayableAthlete;
		public Club.ID				clubId;
		public string				clubFrame;
		public Tier.ID 				tierId;
		public int					tierOrder;
		public string				tierFrame;
		public string				avatarFile;
		public string				avatarSmallFile;
		public string				athleteName;
		public string				athleteNickname;
		public float				averageStars;
		public int					stat1;
		public int					stat2;
		public int					stat3;
		public int					stat4;
		public int					maxStars;
		public bool					rightHanded;
		public FieldPositions 		fieldPosition;

		public AthleteCardIconType	cardIconType;
		public string				subNameLabelText;
	}
}
