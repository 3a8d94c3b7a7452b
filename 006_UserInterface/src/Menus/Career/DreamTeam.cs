using System;
using System.Collections;
using Club = DB.Club;

namespace UserInterface.Menus.Career
{
    /// <summary>One of the four dream teams: a club whose six roles the player fills with chosen athletes.</summary>
    public class DreamTeam
    {
        public const int RoleCount = 6;

        private static readonly Club.ID[] clubs = { Club.ID.DREAM_TEAM_1, Club.ID.DREAM_TEAM_2, Club.ID.DREAM_TEAM_3, Club.ID.DREAM_TEAM_4 };
        private readonly object[] roles = new object[RoleCount];

        public DreamTeam(Club.ID clubId)
        {
            ClubId = clubId;
        }

        public Club.ID ClubId { get; }

        public static bool IsDreamTeam(Club.ID clubId)
        {
            return Array.IndexOf(clubs, clubId) >= 0;
        }

        public Club.ID GetClubId()
        {
            return ClubId;
        }

        /// <summary>Puts the member of that role (members listed by role) in the role.</summary>
        public void SetTeamRole(object members, int role)
        {
            roles[role] = members is IList list && role < list.Count ? list[role] : null;
        }

        public object GetTeamRole(int role)
        {
            return roles[role];
        }
    }
}
